/*
 * Keeps one static CrystalManager, created by the static constructor and returned by Instance,
 * with private fields for a deployment array and an x/y position; Start and Update are empty.
 */
using UnityEngine;
using GAMESERLIALIZABLE;

public class CrystalManager : MonoBehaviour
{
    private CrystalManager()
    {

    }

    static CrystalManager _instance;
    static CrystalManager()
    {
        _instance = new CrystalManager();
    }
    public static CrystalManager Instance
    {
        get
        {
            return _instance;
        }

    }


	GAMECMD.ArmyDeploy[] now_march_soldier;

    uint now_posx;

    uint now_posy;

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }



}
