using System.IO;
using UnityEngine;

/// <summary>
/// What the engine does when the game's scene loads: connects to the server and creates the
/// scene's objects, whose Awake and Start then run.
/// </summary>
public static class GameStart
{
	public static void Start(string host, int port)
	{
		Resources.Root = FindResources();
		TcpMsger.Connect(host, port);
		new GameObject("MsgDispatcher").AddComponent<MsgDispatcher>();
		_ = PlayerInfoManager.instance;
		_ = ItemsManager.instance;
		_ = TechnologyManager.instance;
		_ = EquipManager.Instance;
		_ = SkillManager.instance;
		_ = VPManager.Instance;
		_ = SoldierManager.instance;
		_ = KingdomStatusManager.Instance;
		_ = MarchManager.instance;
		U3dCmn.GetObjFromPrefab("TaskManager");
		U3dCmn.GetObjFromPrefab("BuildingManager");
		Engine.RunFrame(0f);
	}

	// The project's Resources/ folder, looked for upward from the program's folder
	static string FindResources()
	{
		DirectoryInfo dir = new DirectoryInfo(System.AppContext.BaseDirectory);
		while (dir != null && !Directory.Exists(Path.Combine(dir.FullName, "Resources", "MB")))
			dir = dir.Parent;
		return dir == null ? "Resources" : Path.Combine(dir.FullName, "Resources");
	}
}
