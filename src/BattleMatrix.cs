/*
 * Drives one formation cell of the battle view: nine child sprites play the same clip, a label
 * shows the soldier count, and a damage label floats away using three tweens. InitialMatrixData
 * sets the idle state, while Attack and Defense play the action clips. Both report back through
 * AnimEndCallBack: the attacking cell when its clip completes, the defending cell when the damage
 * tween finishes. Clip names are built from soldier type, action and level.
 */
using UnityEngine;

public class BattleMatrix : MonoBehaviour {

    public UILabel soldier_num_label;
    public tk2dAnimatedSprite[] AnimationArray;
    public tk2dAnimatedSprite defense_anim;

	public tk2dAnimatedSprite fire_anim;

    public delegate void AnimEndDelegete(BattleMatrix from_matrix);
    public AnimEndDelegete AnimEndCallBack;

    public UILabel hurt_label;
    public TweenPosition tween_position;//伤害数值飘走动画
    public TweenColor tween_color;//伤害数值颜色渐变动画
    public TweenScale tween_scale;//暴击缩放动画

    public BattleMatrixData now_matrix_data = new BattleMatrixData();

    public enum AnimType
    {
        STATIC = 1,
        ATTACK = 2,
        DEFENSE = 3,
        DEAD = 4
    }

    void Awake()
    {
        // Children must be named Animation1 to Animation9, so index 4 is Animation5.
        AnimationArray = new tk2dAnimatedSprite[9];
        for (int i = 0; i < 9; i++)
        {
            AnimationArray[i] = U3dCmn.GetChildObjByName(gameObject, "Animation" + (i + 1)).GetComponent<tk2dAnimatedSprite>();
        }
        hurt_label.text = string.Empty;
        // what the prefab wired: the tweens' finish calls
        tween_position.eventReceiver = tween_color.eventReceiver = tween_scale.eventReceiver = gameObject;
        // The tweens call these handlers by name on this object when they finish, so renaming a
        // handler breaks the chain.
        tween_position.callWhenFinished = "HurtTweenPosEnd";
        tween_color.callWhenFinished = "ColorFinish";
        tween_scale.callWhenFinished = "ScaleFinish";
    }

    // Use this for initialization
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
    }

    public void InitialMatrixData(BattleMatrixData data)
    {
        now_matrix_data = data;
        if (data.Num > 0)
        {
            gameObject.SetActive(true);
            string anim_name = GetAnimName(data.Attack, data.SoldierID, AnimType.STATIC, data.SoldierLevel);
            soldier_num_label.text = data.Num.ToString();
			// A catapult at level 100 or above is drawn by the middle sprite alone, index 4,
			// scaled to 0.45.
			if (data.SoldierID == (int)SoldierType.CATAPULT && data.SoldierLevel >= 100)
            {

                AnimationArray[0].gameObject.SetActive(false);
                AnimationArray[1].gameObject.SetActive(false);
                AnimationArray[2].gameObject.SetActive(false);
                AnimationArray[3].gameObject.SetActive(false);
                AnimationArray[5].gameObject.SetActive(false);
                AnimationArray[6].gameObject.SetActive(false);
                AnimationArray[7].gameObject.SetActive(false);
                AnimationArray[8].gameObject.SetActive(false);
                AnimationArray[4].transform.localScale = new Vector3(0.45f, 0.45f, 1);
            }
            MatrixPlay(anim_name, false);
        }
        else
        {
            // A cell with no soldiers is hidden entirely.
            gameObject.SetActive(false);
        }
    }

    public void Attack(BattleMatrixData matrix_data)
    {
        string anim_name = string.Empty;
        
        anim_name = GetAnimName(matrix_data.Attack, matrix_data.SoldierID, AnimType.ATTACK, matrix_data.SoldierLevel);
        MatrixPlay(anim_name, true);

		// Only catapults under level 100 also play the separate fire effect.
		if(matrix_data.SoldierID == (int)SoldierType.CATAPULT && matrix_data.SoldierLevel < 100)
		{
			fire_anim.Play();
		}
    }

    public void Defense(BattleMatrixData attacker_data,BattleResultData defender_data)
    {
        string anim_name = string.Empty;
        anim_name = GetAnimName(defender_data.Attack, defender_data.SoldierID, AnimType.DEFENSE, defender_data.SoldierLevel);

        // The effect on defense_anim depends on the attacker's type and level, not on the
        // defender's.
        defense_anim.Play(GetDefenseAnim(attacker_data.SoldierID, attacker_data.SoldierLevel));

        if (defender_data.Num > 0)
        {
            soldier_num_label.text = defender_data.Num.ToString();
            // "Miss" replaces the number only while soldiers remain; a wiped-out cell always shows
            // the damage.
            if (defender_data.Miss)
            {
                hurt_label.text = "Miss";
            }
            else
            {
                hurt_label.text = defender_data.Hurt.ToString();
            }
            tween_position.Play(true);
            tween_color.Play(true);
            if (defender_data.Crit)
            {
                // A critical hit adds the scale tween on top of the move and colour tweens.
                tween_scale.Play(true);
            }
        }
        else
        {
            // With no survivors, the dead clip replaces the hit clip and the count label is
            // blanked.
            anim_name = GetAnimName(defender_data.Attack, defender_data.SoldierID, AnimType.DEAD, defender_data.SoldierLevel);
            soldier_num_label.text = string.Empty;
            hurt_label.text = defender_data.Hurt.ToString();
            tween_position.Play(true);
            tween_color.Play(true);
        }

        MatrixPlay(anim_name, false);
    }

    /// <summary>
    /// Fires at the end of the floating damage tween. It clears the label, rewinds the tween, and
    /// is where a defending cell reports to AnimEndCallBack.
    /// </summary>
    void HurtTweenPosEnd()
    {
        hurt_label.text = string.Empty;
        tween_position.Play(false);
        if (AnimEndCallBack != null)
        {
            AnimEndCallBack(this);
        }
    }

    void ColorFinish()
    {
        tween_color.Play(false);
    }

    void ScaleFinish()
    {
        tween_scale.Play(false);
    }

    /// <summary>
    /// Builds "&lt;type&gt;/&lt;action&gt;/level&lt;N&gt;": a level 105 catapult idling gives
    /// "xie/stay/level110", and a level 3 archer attacking gives "gong/attack/level3". An unlisted
    /// type gets no prefix.
    /// </summary>
    string GetAnimName(bool attack,int soldier_type,AnimType anim_type,int level)
    {
        string anim_name = string.Empty;
        switch (soldier_type)
        {
		case (int)SoldierType.SWORDSMAN:
            anim_name += "bu/";
            break;
		case (int)SoldierType.ARCHER:
            anim_name += "gong/";
            break;
		case (int)SoldierType.CAVALRY:
            anim_name += "qi/";
            break;
		case (int)SoldierType.CATAPULT:
            anim_name += "xie/";
            break;
        default:
            break;
        }

		if (anim_type == AnimType.STATIC)
		{
			anim_name += "stay/";
		} 
		else if (anim_type == AnimType.ATTACK)
		{
			anim_name += "attack/";
		}
		else if (anim_type == AnimType.DEFENSE)
		{
			anim_name += "hit/";
		}
		else if (anim_type == AnimType.DEAD)
		{
			anim_name += "dead/";
		}
     
		if(soldier_type == (int)SoldierType.CATAPULT && level >= 100)
		{
			anim_name += "level" + 110;
		}
		else
		{
			anim_name += "level" + level;
		}

        return anim_name;
    }

    /// <summary>
    /// Returns an empty string for an unlisted type; catapults at level 100 or above use
    /// "dragon/defense".
    /// </summary>
    string GetDefenseAnim(int soldier_type, int level)
    {
        string anim_name = string.Empty;
        switch (soldier_type)
        {
		case (int)SoldierType.SWORDSMAN:
            anim_name = "bu/defense";
            break;
		case (int)SoldierType.ARCHER:
            anim_name = "gong/defense";
            break;
		case (int)SoldierType.CAVALRY:
            anim_name = "qi/defense";
            break;
		case (int)SoldierType.CATAPULT:
			if(level >= 100)
			{
				anim_name = "dragon/defense";
			}
			else
			{
				anim_name = "xie/defense";
			}
		break;
        default:
            break;
        }
        return anim_name;
    }

    void MatrixPlay(string AnimName,bool attack)
    {
        for (int i = 0; i < AnimationArray.Length; i++)
        {
            AnimationArray[i].Play(AnimName);
        }

        if (attack && AnimEndCallBack != null)
        {
			// With nine sprites, Length - 5 is 4, the middle sprite that stays visible even for
			// large catapults. Only its completion is hooked, so the callback fires once.
			AnimationArray[AnimationArray.Length - 5].animationCompleteDelegate = AnimComplete;
        }
    }

    void AnimComplete(tk2dAnimatedSprite sprite, int clipId) 
	{
		// Unhooked first so that later clips on this sprite, such as the idle clip played below,
		// don't trigger it again.
		sprite.animationCompleteDelegate = null;

        if (AnimEndCallBack != null)
        {
            AnimEndCallBack(this);
        }
        // Returns to idle using the data stored by InitialMatrixData, not the data passed to
        // Attack.
        string anim_name = GetAnimName(now_matrix_data.Attack, now_matrix_data.SoldierID, AnimType.STATIC, now_matrix_data.SoldierLevel);
        MatrixPlay(anim_name, false);
    }
}
