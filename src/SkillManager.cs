/*
 * Keeps the client's copy of the player's skill levels in a hashtable keyed by skill excel ID, and
 * changes it only through request/reply pairs with the server. ReqSkill, UpgradeSkill and
 * ResetTech each build a command struct and send it through TcpMsger. The matching ...Rst method
 * decodes the reply bytes, checks nRst1, and then updates the map, diamonds, items and open
 * windows. Replies with a payload carry a fixed header struct followed by an array whose length is
 * given in the header. The COM skill is treated specially: a reset keeps it, and upgrading it
 * refreshes several other windows.
 */
using System;
using System.Collections;
using GAMECMD;
using UnityEngine;

public class SkillManager : MonoBehaviour
{
	public static SkillManager instance 
	{ 
		get {
            // Lazy singleton: an existing component in the scene is reused first, and a persistent
            // GameObject is created only when none is found.
            if (mInst == null)
			{
				mInst = FindObjectOfType(typeof(SkillManager)) as SkillManager;
				if (mInst == null)
				{
					GameObject go = new GameObject("SkillManager");
					DontDestroyOnLoad(go);
					mInst = go.AddComponent<SkillManager>();
				}
			}
			return mInst;
        }
    }
    private static SkillManager mInst = null;

	// skill info
	public Hashtable MySkillMap = new Hashtable();		// skill

	// Use this for initialization
	void Start () 
	{
		// The map stays empty until the reply reaches ReqSkillRst, so GetSkillInfo returns default
		// units before then.
		ReqSkill();
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	#region Normal 
	// 获取科技
	public  void ReqSkill()
	{
		// Only the header fields are set; this request carries no payload.
		CTS_GAMECMD_GET_SKILL_T kCmd = new CTS_GAMECMD_GET_SKILL_T();

		kCmd.nCmd1 = (byte)HEAD_MSG.TTY_CLIENT_LPGAMEPLAY_GAME_CMD;
		kCmd.nGameCmd2 = (uint)GAME_MSG.GAMECMD_GET_SKILL;

		TcpMsger.SendLogicData<CTS_GAMECMD_GET_SKILL_T>(kCmd);
	}

	public  void ReqSkillRst(byte[] buff)
	{
		// A nonzero nRst1 is ignored here, so the previous map is kept unchanged.
		STC_GAMECMD_GET_SKILL_T kCmd = DataConvert.ByteToStruct<STC_GAMECMD_GET_SKILL_T>(buff);
		if (kCmd.nRst1 == 0)
		{
			// pass header
			int stSize = U3dCmn.GetSizeofSimpleStructure<STC_GAMECMD_GET_SKILL_T>();
			// The body is everything after the header struct; for example, a 100-byte buffer with
			// a 12-byte header leaves an 88-byte body.
			int newLength = buff.Length - stSize;
			byte[] body = new byte[newLength];
			Array.Copy(buff, stSize, body, 0, newLength);

			// nNum2 tells how many SkillUnit records to read from the body.
			SkillUnit[] skillArr = DataConvert.ByteToStructArray<SkillUnit>(body,(int)kCmd.nNum2);

			// The map is cleared first so the reply replaces it completely; Hashtable.Add throws
			// if one excel ID appears twice in a reply.
			this.MySkillMap.Clear();
			for (int i = 0, imax = skillArr.Length; i < imax; i++)
			{
				this.MySkillMap.Add(skillArr[i].nExcelID1,skillArr[i]);
			}
		}
	}

	// 提升科技等级
	public  void UpgradeSkill(uint excel_id,byte use_diamond)
	{
		CTS_GAMECMD_UPGRADE_SKILL_T kCmd = new CTS_GAMECMD_UPGRADE_SKILL_T();

		kCmd.nCmd1 = (byte)HEAD_MSG.TTY_CLIENT_LPGAMEPLAY_GAME_CMD;
		kCmd.nGameCmd2 = (uint)GAME_MSG.GAMECMD_UPGRADE_SKILL;
		kCmd.nExcelID3= excel_id;
		kCmd.bUseDiamond4 = use_diamond;

		TcpMsger.SendLogicData<CTS_GAMECMD_UPGRADE_SKILL_T>(kCmd);
        // Registers the pending command with LoadingManager under its GAMECMD_UPGRADE_SKILL value.
        LoadingManager.instance.AddLoadingCmd((int)GAME_MSG.GAMECMD_UPGRADE_SKILL);
	}


	public void UpgradeSkillRst(byte[] buff)
	{
		STC_GAMECMD_UPGRADE_SKILL_T kCmd = DataConvert.ByteToStruct<STC_GAMECMD_UPGRADE_SKILL_T>(buff);
		if (kCmd.nRst1 == 0)
		{
			// Only one cost is applied: diamonds when the reply says diamonds were used, otherwise
			// the listed items.
			if (kCmd.bUseDiamond4 == 1)		// 修改钻石
			{
                PlayerInfoManager.instance.SubDiamonds(kCmd.nDiamond5);
			}
			else							// 修改虚拟物品
			{
				// pass header
				int stSize = U3dCmn.GetSizeofSimpleStructure<STC_GAMECMD_UPGRADE_SKILL_T>();
				int newLength = buff.Length - stSize;
				byte[] body = new byte[newLength];
				Array.Copy(buff, stSize, body, 0, newLength);
				
				// nNum6 consumed items follow the header, and each one is subtracted by excel ID
				// and count.
				ItemUnit[] itemArr = DataConvert.ByteToStructArray<ItemUnit>(body,(int)kCmd.nNum6);

				for (int i = 0; i < itemArr.Length; i++)
				{
					ItemsManager.instance.SubItem(itemArr[i].nExcelID1,itemArr[i].nNum2);
				}
			}

			// The changed unit is stored back into the map, which matters if SkillUnit is a value
			// type, because the cast then yields a copy.
			if (MySkillMap.Contains(kCmd.nExcelID2))
			{
				SkillUnit skill_unit = (SkillUnit)MySkillMap[kCmd.nExcelID2];
				skill_unit.nLevel2 = kCmd.nLevel3;
				MySkillMap[kCmd.nExcelID2] = skill_unit;
			}
			else
			{
				// A skill not yet in the map is added with only its ID and level set; its other
				// fields keep their defaults.
				SkillUnit skill_unit = new SkillUnit();
				skill_unit.nExcelID1 = kCmd.nExcelID2;
				skill_unit.nLevel2 = kCmd.nLevel3;
				MySkillMap.Add(kCmd.nExcelID2, skill_unit);
			}

			// A COM upgrade also closes the use-item window, shows a success prompt, and refreshes
			// the item, soldier deploy and arena windows.
			if (kCmd.nExcelID2 == (uint)CMNCMD.SKILL_TYPE.COM)
			{
				U3dCmn.SendMessage("Items/UseItemWin","DismissPanel",null);
				
                U3dCmn.ShowPromptWindow(true, U3dCmn.GetWarnErrTipFromMB((int)CMNCMD.MB_TEXT.ADD_COM_OK));

				// 刷新物品
				U3dCmn.SendMessage("Items/ItemsWin","InitialData",null);
				
				// 刷新部队数据
				U3dCmn.SendMessage("March/SoldierDeployWin","InitialData",null);
				
				// 刷新竞技场数据
				U3dCmn.SendMessage("Arena/ArenaWin","InitialData",null);
			}
			
			// 刷新科技界面
			U3dCmn.SendMessage("CharInfo/CharInfoWin","InitialData",null);
			// Newbie quest progress is rechecked after every successful upgrade.
			NewbieQuestManager.Instance.WhetherCompleteNowQuest();
			NewbieQuestManager.Instance.GuildeCloseWindow();

			// 设置上传部队头像
			SoldierManager.instance.UploadArmyShadow();
		}
		else if (kCmd.nRst1 == -1 || kCmd.nRst1 == -3)		//等级满 || 配置ID错误
        {
            // Codes -1 and -3 show the same level-top message; any code not matched here shows
            // nothing.
            U3dCmn.ShowWarnWindow(U3dCmn.GetWarnErrTipFromMB((int)CMNCMD.MB_TEXT.SKILL_LEVEL_TOP));
        }
		else if (kCmd.nRst1 == (int)STC_GAMECMD_UPGRADE_SKILL_T.enum_rst.RST_LACK_ITEM)		// 道具不足
        {
            U3dCmn.ShowWarnWindow(U3dCmn.GetWarnErrTipFromMB((int)CMNCMD.MB_TEXT.LACK_ITEM));
        }
	}


	// 重置科技
	public  void ResetTech()
	{
		CTS_GAMECMD_RESET_SKILL_T kCmd = new CTS_GAMECMD_RESET_SKILL_T();
		
		kCmd.nCmd1 = (byte)HEAD_MSG.TTY_CLIENT_LPGAMEPLAY_GAME_CMD;
		kCmd.nGameCmd2 = (uint)GAME_MSG.GAMECMD_RESET_SKILL;
		
		TcpMsger.SendLogicData<CTS_GAMECMD_RESET_SKILL_T>(kCmd);
        // Registers the pending reset with LoadingManager, as UpgradeSkill does.
        LoadingManager.instance.AddLoadingCmd((int)GAME_MSG.GAMECMD_RESET_SKILL);

	}
	
	public void ResetTechRst(byte[] buff)
	{
		STC_GAMECMD_RESET_SKILL_T kCmd = DataConvert.ByteToStruct<STC_GAMECMD_RESET_SKILL_T>(buff);
		if (kCmd.nRst1 == 0)
		{
			// pass header
			int stSize = U3dCmn.GetSizeofSimpleStructure<STC_GAMECMD_RESET_SKILL_T>();
			int newLength = buff.Length - stSize;
			byte[] body = new byte[newLength];
			Array.Copy(buff, stSize, body, 0, newLength);
			
			// nNum3 refunded items follow the header, and each is added back to the inventory.
			ItemUnit[] itemArr = DataConvert.ByteToStructArray<ItemUnit>(body,kCmd.nNum3);

            for (int i = 0, imax = itemArr.Length; i < imax; i++)
			{
                ItemsManager.instance.AddItem(itemArr[i].nExcelID1, itemArr[i].nNum2);
			}

            // The reset's diamond cost, nDiamond2, is deducted after the refunds.
            PlayerInfoManager.instance.SubDiamonds(kCmd.nDiamond2);
			
			// 清空科技
			ClearSkill();

			// 刷新科技界面
			U3dCmn.SendMessage("CharInfo/CharInfoWin","InitialData",null);

			// 设置上传部队头像
			SoldierManager.instance.UploadArmyShadow();
		}
        else if (kCmd.nRst1 == (int)STC_GAMECMD_RESET_SKILL_T.enum_rst.DIAMOND_NOT_ENOUGH) // 钻石不够
        {
            // Only a diamond shortage gets a prompt; other failure codes are ignored.
            U3dCmn.ShowRechargePromptWindow();
        }
	}


	// 查看指定科技信息
	public SkillUnit GetSkillInfo(uint excel_id)
	{
		// When the ID is absent, a default unit with nExcelID1 of 0 is returned; ClearSkill relies
		// on this to detect absence.
		SkillUnit skill_info = new SkillUnit();

		if (MySkillMap.Contains(excel_id))
		{
			skill_info = (SkillUnit)MySkillMap[excel_id];
		}

		return skill_info;
	}

	// 打开附加爵位窗口
	public void OpenAddComWin()
	{
		// InitialComData runs only when a window object was actually returned.
		GameObject obj = UseItemWin.OpenWindow();
		if (obj != null)
		{
			obj.GetComponent<UseItemWin>().InitialComData();
		}
	}

	// 爵位附加物品
	public void AddComWithItem(byte buy_use)
	{	
		// excel_id
		UpgradeSkill((uint)CMNCMD.SKILL_TYPE.COM,buy_use);
	}

	// 清空科技
	public void ClearSkill()
	{
		// with com skill
		uint com_skill_excel_id = (uint)CMNCMD.SKILL_TYPE.COM;
		// COM is read before the clear so that it survives a reset; if it was absent, its ID is 0
		// and the check below skips re-adding it.
		SkillUnit com_skill_info = GetSkillInfo(com_skill_excel_id);
		
		this.MySkillMap.Clear();
		if (com_skill_info.nExcelID1 > 0)
		{
			this.MySkillMap.Add(com_skill_info.nExcelID1,com_skill_info);
		}
	}
	#endregion Normal

}
