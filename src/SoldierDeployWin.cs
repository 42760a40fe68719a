/*
 * Runs the soldier-deployment window, which has three tabs: picking troops for a march or battle,
 * listing ongoing marches and other activities, and healing wounded soldiers. OpenWindow builds
 * the window from its prefab, clears the shared selection and copies the owned soldiers. The
 * caller then sets the target through one of the Initial…Data setters. The first Update builds the
 * active tab with InitialData, and every later selection, preset or tab change rebuilds it again.
 * StartBattle checks the selection and may ask for confirmation. SureStartBattle then sends the
 * selection to the manager that matches now_combat_type, fires StartBattleCallBack and destroys
 * the window.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class SoldierDeployWin : MonoBehaviour {
	
	public UICheckbox deploy_tab;
	public UILabel com_label;
	public UICheckbox situation_tab;
	public UILabel march_label;
	public UISprite march_icon;
	public UICheckbox treat_tab;
	public UISprite treat_icon;
	public SoldierDeployPanel deploy_panel;
	public GameObject max_force_obj;
	public GameObject march_obj;
	public GameObject formation_obj;
	public UILabel atk_status_label;
	public UILabel def_status_label;
	public UILabel march_btn;
	public GameObject enemy_obj;
	public GameObject situation_item;
	public UIGrid situation_grid;
	public UIDraggablePanel situation_panel;
	public GameObject treat_item;
	public UIGrid treat_grid;
	public UIDraggablePanel treat_panel;
	public UILabel gold_treat_label;
	public UILabel diamond_treat_label;
	public UILabel diamond_label;
	public UILabel gold_label;
	public UILabel transport_label;
	
	/// <summary>
	/// Keyed by grid cell (row*3+col) and holding an ArmyUnit with its chosen count. It is static,
	/// so it is shared by every open window, and OpenWindow clears it each time.
	/// </summary>
	public static Hashtable select_soldier_map = new Hashtable();//可供派遣的襄军
	/// <summary>
	/// Keyed by "excelID_level" strings and holding the owned count not yet placed. It starts as a
	/// shallow Hashtable clone of SoldierManager.SoldierMap, and each placement lowers its counts.
	/// </summary>
	public static Hashtable own_soldier_map = new Hashtable();//可供派遣的襄军
	
	/// <summary>
	/// Holds the heal-tab rows built by the last InitialData. The gold/diamond totals and the two
	/// heal actions read their input fields from this list.
	/// </summary>
	public List<TreatSoldierItem> treat_item_list = new List<TreatSoldierItem>();
	
	/// <summary>
	/// OpenWindow sets this flag, and Update uses it to run InitialData once on the next frame.
	/// </summary>
	private bool initial_ui=false;
	
	public delegate void StartBattleDelegate();
	/// <summary>
	/// Static, so a handler stays assigned after the window is destroyed. It runs after the
	/// selection has been dispatched and before the window closes.
	/// </summary>
	public static StartBattleDelegate StartBattleCallBack;
	
	/// <summary>
	/// now_posx, now_posy and now_account_id are the map target filled in by the setters. Modes
	/// that have no map target leave them at 0.
	/// </summary>
	public uint now_posx = 0;
	public uint now_posy = 0;
	public ulong now_account_id = 0;
	public uint wc_stage = 0;
	public uint vp_stage = 0;
	public uint vp_level = 0;
	public uint guild_instance_stage = 0;
	public uint alliance_crystal_cave_id = 0;
	public uint alliance_crystal_postion_id = 0;
	/// <summary>
	/// Holds a CMNCMD.COMMAND value that picks the tab layout, the carry-capacity label, the PvP
	/// check, the max-force source and the dispatch branch in SureStartBattle.
	/// </summary>
	public uint now_combat_type = 0;
	//--------------
	
	//开始界面
	void Awake () {
		// Only iPhone and iPad get a device-specific scale, and any other device keeps the prefab
		// scale.
		if (U3dCmn.GetDeviceType() == CMNCMD.DEVICE_TYPE.IPHONE) {
			gameObject.transform.localScale = CommonData.iphonescale;
		} else if (U3dCmn.GetDeviceType() == CMNCMD.DEVICE_TYPE.IPAD) {
			gameObject.transform.localScale = CommonData.ipadscale;
		}
		
		march_icon.gameObject.SetActive(false);
		treat_icon.gameObject.SetActive(false);
		
		// What the prefab holds: the panel, and the three tabs as one group that opens on
		// the deploy tab and rebuilds on a change
		if(deploy_panel==null) deploy_panel = transform.Find("deploy_panel").GetComponent<SoldierDeployPanel>();
		deploy_tab.radioButtonRoot = situation_tab.radioButtonRoot = treat_tab.radioButtonRoot = transform;
		// This is set before onStateChange is assigned, so checking the deploy tab here does not
		// trigger an early InitialData. The first build waits for Update instead.
		deploy_tab.isChecked = true;
		// Only the tab that turns on rebuilds. The tab that turns off gets on == false and does
		// nothing.
		deploy_tab.onStateChange = situation_tab.onStateChange = treat_tab.onStateChange = delegate(bool on) { if(on) InitialData(); };
	}
	
	void Start () {
	}
	
	void Update () {
		// The first rebuild is deferred until now, so any setter called right after OpenWindow has
		// already stored now_combat_type before InitialData reads it.
		if(initial_ui)
		{
			InitialData();
			initial_ui = false;
		}
	}
	//--------------	
	
	//打开窗口
	public static GameObject OpenWindow()
	{
		// Returns null if the prefab fails to load. In that case the static maps are left
		// untouched, and the caller gets null back.
		GameObject win_obj = U3dCmn.GetObjFromPrefab("March/SoldierDeployWin");
		if(win_obj!=null)
		{
			// Pushes the window one depth step forward, and DismissPanel gives that step back
			// through SubDepth.
			win_obj.transform.localPosition = new Vector3(0,0,CommonData.GetDepth());
			
			SoldierDeployWin dep_win = win_obj.GetComponent<SoldierDeployWin>();
			if(dep_win!=null)
			{
				dep_win.initial_ui= true;
			}			
			
			select_soldier_map.Clear();
			// Resets the owned pool to the full current army, so counts taken by an earlier window
			// do not carry over.
			own_soldier_map = (Hashtable)SoldierManager.instance.SoldierMap.Clone();
		}
		return win_obj;
	}
	//关闭窗口
	void DismissPanel()
	{
		// These stops use the string names because the coroutines were started by name, and Unity
		// can only stop string-started coroutines that way.
		StopCoroutine("AtkCountdown");
		StopCoroutine("DefCountdown");
		
		CommonData.SubDepth(transform.localPosition.z);
		Destroy(gameObject);
		NewbieQuestManager.Instance.HideUIPromptArrow();
	}
	//-------------
	
	public void InitialMarchData(uint PosX,uint PosY,uint CombatType)
	{
		now_posx = PosX;
        now_posy = PosY;
        now_combat_type = CombatType;
	}
	
	public void InitialSiegeData(uint PosX,uint PosY,uint CombatType)
	{
		now_posx = PosX;
		now_posy = PosY;
		now_combat_type = CombatType;
		march_btn.text =U3dCmn.GetWarnErrTipFromMB((int)CMNCMD.MB_TEXT.BESIEGE_TITLE);
	}
	
	public void InitialRescueData(uint PosX,uint PosY,ulong AccountID,uint CombatType)
	{
		now_posx = PosX;
		now_posy = PosY;
		now_account_id = AccountID;
		now_combat_type = CombatType;
		march_btn.text = U3dCmn.GetWarnErrTipFromMB((int)CMNCMD.MB_TEXT.RESCUE_TITLE);
	}
	
	public void InitialBeatBackSiegeData(uint PosX,uint PosY,uint CombatType)
	{
		now_posx = PosX;
		now_posy = PosY;
		now_combat_type = CombatType;
	}
	
	public void InitialAssistData(uint PosX,uint PosY,ulong AccountID,uint CombatType)
	{
		now_posx = PosX;
		now_posy = PosY;
		now_account_id = AccountID;
		now_combat_type = CombatType;
		march_btn.text = U3dCmn.GetWarnErrTipFromMB((int)CMNCMD.MB_TEXT.ASSIST_TITLE);
	}
	
	public void InitialVPData(uint stage,uint level,uint CombatType)
	{
		vp_stage = stage;					
		vp_level = level;
		now_combat_type = CombatType;
		NewbieQuestManager.Instance.GuideMarchMaxForce();  //引导用
		
		// Moves the formation, max-force and march buttons to one shared column. The WC,
		// guild-instance, BT and alliance-crystal setters use the same three positions.
		formation_obj.transform.localPosition = new Vector3(113,-74,0);
		max_force_obj.transform.localPosition = new Vector3(113,-109,0);
		march_obj.transform.localPosition = new Vector3(113,-144,0);
	}
	
	public void InitialWCData(uint stage,uint CombatType)
	{
		wc_stage = stage;
		now_combat_type = CombatType;
		formation_obj.transform.localPosition = new Vector3(113,-74,0);
		max_force_obj.transform.localPosition = new Vector3(113,-109,0);
		march_obj.transform.localPosition = new Vector3(113,-144,0);		
	}
	
	public void InitialGuildInstanceData(uint stage,uint CombatType)
	{
		guild_instance_stage = stage;
		now_combat_type = CombatType;
		formation_obj.transform.localPosition = new Vector3(113,-74,0);
		max_force_obj.transform.localPosition = new Vector3(113,-109,0);
		march_obj.transform.localPosition = new Vector3(113,-144,0);		
	}
	
	public void InitialHolyGrailWarData(uint PosX,uint PosY,uint CombatType)
	{
		now_posx = PosX;
		now_posy = PosY;
		now_combat_type = CombatType;
	}
	
	public void InitialDragonData(uint PosX,uint PosY,uint CombatType)
	{
		now_posx = PosX;
		now_posy = PosY;
		now_combat_type = CombatType;
	}
	
	public void InitialBTData(uint CombatType,GAMECMD.ArmyDeploy[] army_array)
	{
		now_combat_type = CombatType;
		formation_obj.transform.localPosition = new Vector3(113,-74,0);
		max_force_obj.transform.localPosition = new Vector3(113,-109,0);
		march_obj.transform.localPosition = new Vector3(113,-144,0);
		march_btn.text =U3dCmn.GetWarnErrTipFromMB((int)CMNCMD.MB_TEXT.DEPLOY_TITLE);
		
		// Replaces any selection with the existing deployment. Each unit goes into the cell
		// row*3+col; for example, row 1 and column 2 give cell 5.
		select_soldier_map.Clear();
		for(int i=0;i<army_array.Length;i++)
		{
			GAMECMD.ArmyUnit temp_army;
			temp_army = new GAMECMD.ArmyUnit();
			temp_army.nExcelID1= army_array[i].nExcelID3;
			temp_army.nLevel2 = army_array[i].nLevel4;
			temp_army.nNum3 = army_array[i].nNum5;
			
			int position = army_array[i].nRow1*3+army_array[i].nCol2;
			// Hashtable.Add throws ArgumentException if two entries in army_array map to the same
			// cell.
			select_soldier_map.Add(position,temp_army);
		}
	}
	
	public void InitialAllianceCrystalAttackData(uint CaveID,uint CombatType)
	{
		alliance_crystal_cave_id = CaveID;
		now_combat_type = CombatType;
		formation_obj.transform.localPosition = new Vector3(113,-74,0);
		max_force_obj.transform.localPosition = new Vector3(113,-109,0);
		march_obj.transform.localPosition = new Vector3(113,-144,0);
	}
	
	public void InitialAllianceCrystalDefendData(uint CaveID,uint Position,uint CombatType)
	{
		alliance_crystal_cave_id = CaveID;
		alliance_crystal_postion_id = Position;
		now_combat_type = CombatType;
		march_btn.text =U3dCmn.GetWarnErrTipFromMB((int)CMNCMD.MB_TEXT.DEPLOY_TITLE);
		formation_obj.transform.localPosition = new Vector3(113,-74,0);
		max_force_obj.transform.localPosition = new Vector3(113,-109,0);
		march_obj.transform.localPosition = new Vector3(113,-144,0);
	}
	
	public void InitialAllianceCrystalDeployData(uint CaveID,uint Position,uint CombatType,GAMECMD.ArmyDeploy[] army_array)
	{
		alliance_crystal_cave_id = CaveID;
		alliance_crystal_postion_id = Position;
		now_combat_type = CombatType;
		march_btn.text =U3dCmn.GetWarnErrTipFromMB((int)CMNCMD.MB_TEXT.DEPLOY_TITLE);
		formation_obj.transform.localPosition = new Vector3(113,-74,0);
		max_force_obj.transform.localPosition = new Vector3(113,-109,0);
		march_obj.transform.localPosition = new Vector3(113,-144,0);
		
		// Loads the cave's current garrison into the selection in the same way as InitialBTData,
		// with cells at row*3+col.
		select_soldier_map.Clear();
		for(int i=0;i<army_array.Length;i++)
		{
			GAMECMD.ArmyUnit temp_army;
			temp_army = new GAMECMD.ArmyUnit();
			temp_army.nExcelID1= army_array[i].nExcelID3;
			temp_army.nLevel2 = army_array[i].nLevel4;
			temp_army.nNum3 = army_array[i].nNum5;
			
			int position = army_array[i].nRow1*3+army_array[i].nCol2;
			select_soldier_map.Add(position,temp_army);
		}
	}
	
	/// <summary>
	/// Rebuilds only the checked tab and then refreshes the boost timers and the tab alert icons.
	/// Selection changes, presets and tab switches all call it after changing state, so the view
	/// always comes from the current maps.
	/// </summary>
	public void InitialData()
	{
		InitialEnhanceStatus();
		
		if(deploy_tab.isChecked)
		{	
			deploy_panel.InitialData(now_combat_type);
			// Shows the commander value as the character's base plus the bonus, added as numbers
			// before being turned into a string.
			com_label.text = (U3dCmn.GetComOfChar()+U3dCmn.GetAddCom()).ToString();
			
			//负重计算
			int traffic_sum = 0;
			// Total carry capacity is Traffic × count over all selected cells; for example, 100
			// soldiers with Traffic 5 plus 50 with Traffic 2 give 600. When nothing is selected,
			// the label keeps its previous text.
			if(select_soldier_map.Count>0)
			{
				foreach(DictionaryEntry temppair in select_soldier_map)
				{
					GAMECMD.ArmyUnit temp_army = (GAMECMD.ArmyUnit)temppair.Value;					
					SoldierMBInfo soldier_info = U3dCmn.GetSoldierInfoFromMb((int)temp_army.nExcelID1,(int)temp_army.nLevel2);
					traffic_sum +=soldier_info.Traffic*(int)temp_army.nNum3;
				}
				
				// Only the wilderness attack, resource attack and castle occupation modes show
				// carry capacity. Other modes leave transport_label unchanged.
				if(now_combat_type==(uint)CMNCMD.COMMAND.ATTACK_WILDERNESS||now_combat_type==(uint)CMNCMD.COMMAND.ATTACK_RESOURCE||now_combat_type==(uint)CMNCMD.COMMAND.OCCUPY_CASTLE)
				{
					transport_label.text = string.Format(U3dCmn.GetWarnErrTipFromMB((int)CMNCMD.MB_TEXT.TRANSPORT),U3dCmn.GetNumStr((uint)traffic_sum));
				}
			}
			
			// The enemy-lineup object shows only for the BATTLE_VP_STATUS challenge, and
			// OpenVPTroopsDetailWin fills it in.
			if(now_combat_type==(uint)CMNCMD.COMMAND.BATTLE_VP_STATUS)
			{
				enemy_obj.SetActive(true);
			}
			else
			{
				enemy_obj.SetActive(false);
			}
		}
		else if(situation_tab.isChecked)
		{
			// Counts the march slots in use (attack marches, gathering and sent assists) against
			// the VIP level's MarchNum. Sieges and garrisons are listed below but not counted
			// here.
			int line_num =MarchManager.instance.MarchMap.Count+MarchManager.instance.CollectMap.Count+MarchManager.instance.SentAssistMap.Count;
			march_label.text=string.Format(U3dCmn.GetWarnErrTipFromMB((int)CMNCMD.MB_TEXT.MARCH_QUEUE),line_num ,U3dCmn.GetVipInfo((int)CommonData.player_online_info.Vip).MarchNum);
			
			// Deletes the old rows first, so each rebuild lists the current state only once.
			U3dCmn.DeleteChildObj(situation_grid.gameObject);
			int line = 0;
						
			//蝎组战斗
			if(BTManager.instance.bt_status.nInstanceStatus9==(uint)GAMECMD.BATTLE_STATUS.BATTLE_STATUS_ATTACK||
			BTManager.instance.bt_status.nInstanceStatus9 == (uint)GAMECMD.BATTLE_STATUS.BATTLE_STATUS_RETURN)//休整的不显示
			{
				string st_name =string.Format("item{0:D2}",line);
				GameObject st_item = NGUITools.AddChild(situation_grid.gameObject,situation_item);
				st_item.name = st_name;
				
				MarchSituationItem st_script = st_item.GetComponent<MarchSituationItem>();
				st_script.InitialBTData();
				
				line++;
			}
			//据点状态
			if(AllianceCrystalManager.Instance.occupy_cave_id>0)
			{
				string cry_name =string.Format("item{0:D2}",line);
				GameObject cry_item = NGUITools.AddChild(situation_grid.gameObject,situation_item);
				cry_item.name = cry_name;
				
				MarchSituationItem cry_script = cry_item.GetComponent<MarchSituationItem>();
				cry_script.InitialAllianceCrystalData(AllianceCrystalManager.Instance.occupy_cave_id);
				
				line++;
			}
			//防守
			if(DefenseManager.Instance.defense_soldier_map.Count>0)
			{
				string de_name =string.Format("item{0:D2}",line);
				GameObject de_item = NGUITools.AddChild(situation_grid.gameObject,situation_item);
				de_item.name = de_name;
				
				MarchSituationItem de_script = de_item.GetComponent<MarchSituationItem>();
				de_script.InitialDefenseData();
				
				line++;
			}
			// Sorts the keys so that, within each category, the rows follow key order rather than
			// the Hashtable's bucket order.
			ArrayList keyList = new ArrayList(MarchManager.instance.SentAssistMap.Keys);
			keyList.Sort();
			//出征援助列表
			for(int i=0,max=MarchManager.instance.SentAssistMap.Count;i<max;i++)
			{
				string item_name =string.Format("item{0:D2}",line);
				GameObject item = NGUITools.AddChild(situation_grid.gameObject,situation_item);
				item.name = item_name;
				
				MarchSituationItem item_script = item.GetComponent<MarchSituationItem>();
				GAMECMD.SentAssistDefender status_unit = (GAMECMD.SentAssistDefender)MarchManager.instance.SentAssistMap[keyList[i]];
				item_script.InitialAssistData(status_unit);
				
				line++;
			}
						
			keyList = new ArrayList(MarchManager.instance.SiegeMap.Keys);
			keyList.Sort();						
			//攻城状态列表
			for(int i=0,max=MarchManager.instance.SiegeMap.Count;i<max;i++)
			{
				string item_name =string.Format("item{0:D2}",line);
				GameObject item = NGUITools.AddChild(situation_grid.gameObject,situation_item);
				item.name = item_name;
				
				MarchSituationItem item_script = item.GetComponent<MarchSituationItem>();
				GAMECMD.SelfOccupy status_unit = (GAMECMD.SelfOccupy)MarchManager.instance.SiegeMap[keyList[i]];
				item_script.InitialSiegeData(status_unit);
				
				line++;
			}
			keyList = new ArrayList(MarchManager.instance.CollectMap.Keys);
			keyList.Sort();						
			//采集状态列表
			for(int i=0,max=MarchManager.instance.CollectMap.Count;i<max;i++)
			{
				string item_name =string.Format("item{0:D2}",line);
				GameObject item = NGUITools.AddChild(situation_grid.gameObject,situation_item);
				item.name = item_name;
				
				MarchSituationItem item_script = item.GetComponent<MarchSituationItem>();
				GAMECMD.CollectMarchStatus status_unit = (GAMECMD.CollectMarchStatus)MarchManager.instance.CollectMap[keyList[i]];
				item_script.InitialCollectData(status_unit);
				
				line++;
			}
			keyList = new ArrayList(MarchManager.instance.MarchMap.Keys);
			keyList.Sort();
			//行军状态列表
			for(int i=0,max=MarchManager.instance.MarchMap.Count;i<max;i++)
			{				
				string item_name =string.Format("item{0:D2}",line);
				GameObject item = NGUITools.AddChild(situation_grid.gameObject,situation_item);
				item.name = item_name;
				
				MarchSituationItem item_script = item.GetComponent<MarchSituationItem>();
				GAMECMD.AttackMarchStatus status_unit = (GAMECMD.AttackMarchStatus)MarchManager.instance.MarchMap[keyList[i]];
				item_script.InitialMarchData(status_unit);
				
				line++;
			}
								
			// Reposition lays out the newly added children in the grid.
			situation_grid.Reposition();
		}
		else if(treat_tab.isChecked)
		{
			int line = 0;
			
			ArrayList keyList = new ArrayList(SoldierManager.instance.HurtSoldierMap.Keys);
			keyList.Sort();
			
			U3dCmn.DeleteChildObj(treat_grid.gameObject);
			// Clears the list together with the grid children, so the gold/diamond totals never
			// read rows that have been destroyed.
			treat_item_list.Clear();
			for(int i=0,max=keyList.Count;i<max;i++)
			{				
				string item_name =string.Format("item{0:D2}",line);
				GameObject item = NGUITools.AddChild(treat_grid.gameObject,treat_item);
				item.name = item_name;
				
			    TreatSoldierItem item_script = item.GetComponent<TreatSoldierItem>();
				treat_item_list.Add(item_script);
				// The keys are sorted ascending but read from the end, so the rows come out in
				// descending key order; with keys [a,b,c], row 0 shows c.
				GAMECMD.HurtArmyUnit status_unit = (GAMECMD.HurtArmyUnit)SoldierManager.instance.HurtSoldierMap[keyList[keyList.Count-i-1]];
				item_script.InitialTreatData(status_unit);
				
				line++;
			}			
			
			diamond_label.text = CommonData.player_online_info.Diamond.ToString();
			gold_label.text = U3dCmn.GetNumStr(CommonData.player_online_info.Gold);
							
			treat_grid.Reposition();
			
			// Runs after the rows exist, so the heal totals start from whatever the new input
			// fields contain.
			RefreshTreaGoldAndDiamond();
		}
		
		RereshWarnUI();    	
	}
	
	/// <summary>
	/// Stores soldier_num for the unit in the chosen cell, whether it replaces a unit already there
	/// or adds a new one. It then lowers the owned pool for that unit type and rebuilds the view.
	/// </summary>
	public void FinishSelectSoldier(int position,GAMECMD.ArmyUnit select_soldier,uint soldier_num)
	{
		if(select_soldier_map.Contains(position))
		{
			select_soldier.nNum3 = soldier_num;
			select_soldier_map[position]=select_soldier;
		}
		else
		{
			select_soldier.nNum3 = soldier_num;
            select_soldier_map.Add(position,select_soldier);
		}
		
		string army_id = select_soldier.nExcelID1+"_"+select_soldier.nLevel2;
		if(own_soldier_map.Contains(army_id))
		{
			GAMECMD.ArmyUnit army_unit = (GAMECMD.ArmyUnit)own_soldier_map[army_id];
			// If more are owned than were placed, the difference stays in the pool; for example,
			// owning 10 and placing 4 leaves 6. If the placement uses all of them or more, the
			// entry is removed instead of being kept at zero or below.
			if(army_unit.nNum3>select_soldier.nNum3)
			{
				army_unit.nNum3 -=select_soldier.nNum3;
				// Writing the changed unit back stores the new count in the map.
				own_soldier_map[army_id] = army_unit;
			}
			else
			{
				own_soldier_map.Remove(army_id);
			}
		}
		
		InitialData();
	}
	
	
	
	public void StartBattle()
	{
		// Blocks dispatch when no cell holds a positive count, showing the no-army warning
		// instead.
		if(!CheckMarchTroops())
		{
			U3dCmn.ShowWarnWindow(U3dCmn.GetWarnErrTipFromMB((int)CMNCMD.MB_TEXT.NO_ARMY_SELECT));
			return;
		}
		
		// When the newbie shield is active and the mode is PvP, the player has to confirm losing
		// the shield. Then SureStartBattle runs as the confirm callback; otherwise it runs at once
		// with a null sender.
		if(KingdomStatusManager.Instance.GetProtectStatus()>0&&CheckPvp())
		{
			string warn_content = U3dCmn.GetWarnErrTipFromMB((int)CMNCMD.MB_TEXT.SURE_MARCH_REMOVE_SHIELD);
			PopConfirmWin.instance.ShowPopWin(warn_content,SureStartBattle);//将启动新手保护
		}
		else
		{
			SureStartBattle(null);
		}
	}
	
	/// <summary>
	/// Only looting a wilderness tile, occupying a castle and sending aid to a castle count as PvP,
	/// so only they trigger the shield prompt.
	/// </summary>
	private bool CheckPvp()//是否pvp战争
	{
		bool isPvp = false;
		
		//掠夺 and 占领城池 and 派兵支援
		if (now_combat_type == (uint)CMNCMD.COMMAND.ATTACK_WILDERNESS ||
			now_combat_type == (uint)CMNCMD.COMMAND.OCCUPY_CASTLE ||
			now_combat_type == (uint)CMNCMD.COMMAND.ASSIST_RESCUE_CASTLE) 
		{
			isPvp = true;
		}

		return isPvp;
	}
	
	/// <summary>
	/// Each branch converts the cell-keyed selection to an ArmyDeploy array and sends it to the
	/// manager for that mode. A combat type that matches no branch sends nothing, but the callback
	/// still fires and the window still closes.
	/// </summary>
	private void SureStartBattle(GameObject obj)
	{
		if(now_combat_type==(uint)CMNCMD.COMMAND.ATTACK_WILDERNESS)//攻击野地
		{
			GAMECMD.ArmyDeploy[] deploy_array = SoldierManager.instance.ArmyUnitToDeploy(select_soldier_map);
			MarchManager.instance.StartPvpMarch(CMNCMD.PVP_TYPE.combat_pvp_mode_loot,now_posx,now_posy,deploy_array);
		}
		else if(now_combat_type==(uint)CMNCMD.COMMAND.OCCUPY_CASTLE)//占领城池
		{	
			GAMECMD.ArmyDeploy[] deploy_array = SoldierManager.instance.ArmyUnitToDeploy(select_soldier_map);
			MarchManager.instance.StartPvpMarch(CMNCMD.PVP_TYPE.combat_pvp_mode_occupy,now_posx,now_posy,deploy_array);
		}
		else if(now_combat_type==(uint)CMNCMD.COMMAND.ASSIST_RESCUE_CASTLE)//派兵支援
		{	
			GAMECMD.ArmyDeploy[] deploy_array = SoldierManager.instance.ArmyUnitToDeploy(select_soldier_map);
			MarchManager.instance.StartRescueMarch(now_posx,now_posy,now_account_id,deploy_array);
		}
		else if(now_combat_type==(uint)CMNCMD.COMMAND.COUNTER_OCCUPY)//反击占领
		{	
			GAMECMD.ArmyDeploy[] deploy_array = SoldierManager.instance.ArmyUnitToDeploy(select_soldier_map);
			// Counter-occupation passes 0,0 rather than the stored coordinates.
			MarchManager.instance.CounterSiege(0,0,deploy_array);
		}
		else if(now_combat_type==(uint)CMNCMD.COMMAND.ATTACK_RESOURCE)//攻击资源
		{	
			GAMECMD.ArmyDeploy[] deploy_array = SoldierManager.instance.ArmyUnitToDeploy(select_soldier_map);
			MarchManager.instance.StartResMarch(now_posx,now_posy,deploy_array);
		}
		else if(now_combat_type==(uint)CMNCMD.COMMAND.BATTLE_VP_STATUS)//挑战贤者之路
		{	
			GAMECMD.ArmyDeploy[] deploy_array = SoldierManager.instance.ArmyUnitToDeploy(select_soldier_map);
			VPManager.Instance.StartCombat(vp_stage,vp_level,deploy_array);
		}
		else if(now_combat_type==(uint)CMNCMD.COMMAND.BATTLE_WC_STATUS)//挑战战无止境副本
		{	
			GAMECMD.ArmyDeploy[] deploy_array = SoldierManager.instance.ArmyUnitToDeploy(select_soldier_map);
			WCManager.instance.StartCombatSelf(wc_stage,deploy_array);
		}
		else if(now_combat_type==(uint)CMNCMD.COMMAND.BATTLE_GUILD_INSTANCE)//挑战公会副本
		{	
			GAMECMD.ArmyDeploy[] deploy_array = SoldierManager.instance.ArmyUnitToDeploy(select_soldier_map);
			GuildInstanceManager.Instance.StartCombat(guild_instance_stage,deploy_array);
		}
		else if(now_combat_type==(uint)CMNCMD.COMMAND.DEPLOY_ARMY)//部署军队
		{	
			GAMECMD.ArmyDeploy[] deploy_array = SoldierManager.instance.ArmyUnitToDeploy(select_soldier_map);
			BTManager.instance.ReqDeployTroops(deploy_array);
		}
		else if(now_combat_type==(uint)CMNCMD.COMMAND.HOLY_CITY_ATTACK)//攻击圣城
		{		
			GAMECMD.ArmyDeploy[] deploy_array = SoldierManager.instance.ArmyUnitToDeploy(select_soldier_map);
			MarchManager.instance.StartHolyCityMarch(now_posx,now_posy,deploy_array);
		}
		else if(now_combat_type==(uint)CMNCMD.COMMAND.ATTACK_CRYSTAL)//攻击水晶矿
		{		
			GAMECMD.ArmyDeploy[] deploy_array = SoldierManager.instance.ArmyUnitToDeploy(select_soldier_map);
			MarchManager.instance.StartCrystalMineMarch(now_posx,now_posy,deploy_array);			
		}
		else if(now_combat_type==(uint)CMNCMD.COMMAND.HOLYGRAIL_WAR_RESCUE)//救援圣杯城
		{		
			GAMECMD.ArmyDeploy[] deploy_array = SoldierManager.instance.ArmyUnitToDeploy(select_soldier_map);
			MarchManager.instance.StartAssistMarch(now_posx,now_posy,now_account_id,deploy_array);			
		}
		else if(now_combat_type==(uint)CMNCMD.COMMAND.ALLIANCE_CRYSTAL_ATTACK_THE_CAVE)//攻击据点
		{		
			GAMECMD.ArmyDeploy[] deploy_array = SoldierManager.instance.ArmyUnitToDeploy(select_soldier_map);
			AllianceCrystalManager.Instance.StartCombat(alliance_crystal_cave_id,deploy_array);
		}
		else if(now_combat_type==(uint)CMNCMD.COMMAND.ALLIANCE_CRYSTAL_DEFEND_CAVE)//据点防御
		{		
			GAMECMD.ArmyDeploy[] deploy_array = SoldierManager.instance.ArmyUnitToDeploy(select_soldier_map);
			AllianceCrystalManager.Instance.DefendArmy(alliance_crystal_cave_id, alliance_crystal_postion_id, deploy_array);
		}
		else if(now_combat_type==(uint)CMNCMD.COMMAND.DRAGON_ATTACK_CITY)//巨龙攻城
		{		
			GAMECMD.ArmyDeploy[] deploy_array = SoldierManager.instance.ArmyUnitToDeploy(select_soldier_map);
			MarchManager.instance.StartDragonMarch(now_posx,now_posy,deploy_array);
		}
		
		
		if(StartBattleCallBack!=null)
		{
			StartBattleCallBack();
		}
		
		// Closes the window after the request has been queued, so the deploy state does not stay
		// open after a dispatch.
		DismissPanel();
	}
	
	
	/// <summary>
	/// Fills the selection with the strongest lineup that SoldierManager builds for the current
	/// mode. Only the general branch recomputes the owned pool, so the BT and crystal-defense
	/// presets leave own_soldier_map as it was.
	/// </summary>
	public void MaxForce()
	{
		if(now_combat_type==(uint)CMNCMD.COMMAND.DEPLOY_ARMY)//部署军队
		{
			select_soldier_map = SoldierManager.instance.MaxForceBTDefense();			
			InitialData();
		}
		else if(now_combat_type==(uint)CMNCMD.COMMAND.ALLIANCE_CRYSTAL_DEFEND_CAVE)//据点防御
		{
			select_soldier_map = SoldierManager.instance.MaxForceAllianceCrystal();			
			InitialData();
		}
		else
		{
			// Rebuilds the pool from the full army before subtracting the new lineup, so earlier
			// manual placements are not subtracted twice.
			own_soldier_map=(Hashtable)SoldierManager.instance.SoldierMap.Clone();
			select_soldier_map = SoldierManager.instance.MaxForce();
			foreach(DictionaryEntry temppair in select_soldier_map)
			{	
				GAMECMD.ArmyUnit temp_army = (GAMECMD.ArmyUnit)temppair.Value;				
				string army_id = temp_army.nExcelID1+"_"+temp_army.nLevel2;
				if(own_soldier_map.Contains(army_id))
				{
					GAMECMD.ArmyUnit army_unit = (GAMECMD.ArmyUnit)own_soldier_map[army_id];
					if(army_unit.nNum3>temp_army.nNum3)
					{
						army_unit.nNum3 -=temp_army.nNum3;
						own_soldier_map[army_id] = army_unit;
					}
					else
					{
						own_soldier_map.Remove(army_id);
					}
				}
			}
			// An empty preset shows the not-enough-soldiers prompt, but the view still rebuilds
			// with the empty grid.
			if(select_soldier_map.Count<=0)
			{
				U3dCmn.ShowPromptWindow(false,U3dCmn.GetWarnErrTipFromMB((int)CMNCMD.MB_TEXT.NOT_ENOUGH_SOLDIER_DEPLOY));
			}
			
			InitialData();
			
			// Moves the newbie guide on to the march button once the VP challenge has been filled.
			if(now_combat_type==(uint)CMNCMD.COMMAND.BATTLE_VP_STATUS)
			{
				NewbieQuestManager.Instance.GuideMarchStart();
			}
		}
	}
	
	/// <summary>
	/// Checks the current selection against the owned army from scratch. Each cell that asks for
	/// more than remains is cut to what is left, and one prompt reports any shortfall.
	/// </summary>
	public void LoadFormation()
	{
		bool isError = false;
		
		own_soldier_map=(Hashtable)SoldierManager.instance.SoldierMap.Clone();
		
		// Iterating a clone lets entries of select_soldier_map be rewritten inside the loop
		// without invalidating the enumerator.
		Hashtable load_formation = (Hashtable)select_soldier_map.Clone();
		foreach(DictionaryEntry temppair in load_formation)
        {	
			int key=(int)temppair.Key;
			GAMECMD.ArmyUnit value=(GAMECMD.ArmyUnit)temppair.Value;
			
			string army_id = value.nExcelID1+"_"+value.nLevel2;
			if(own_soldier_map.Contains(army_id))
			{
				GAMECMD.ArmyUnit army_unit = (GAMECMD.ArmyUnit)own_soldier_map[army_id];
				// Exact matches pass here, so owning 8 and needing 8 leaves an owned count of 0 in
				// the pool.
				if(army_unit.nNum3>=value.nNum3)
				{
					army_unit.nNum3 -=value.nNum3;
					own_soldier_map[army_id] = army_unit;
				}
				else
				{
					isError = true;
					
					// A shortfall keeps the cell with whatever is left; for example, needing 8
					// with 5 owned sets the cell to 5. The type is then removed from the pool, so
					// later cells of that type fall into the zero branch below.
					value.nNum3 = army_unit.nNum3;
					select_soldier_map[key] = value;
					
					own_soldier_map.Remove(army_id);					
				}
			}
			else
			{
				isError = true;
				
				// A unit type the player no longer owns keeps its cell but with a count of 0, and
				// CheckMarchTroops ignores zero cells.
				value.nNum3 = 0;
				select_soldier_map[key] = value;
			}
		}
		
		if(isError)
		{
			U3dCmn.ShowPromptWindow(false,U3dCmn.GetWarnErrTipFromMB((int)CMNCMD.MB_TEXT.FORMATION_NOT_ENOUGH_TROOPS));
		}
		
		InitialData();
	}
	
	/// <summary>
	/// Adds up the heal cost of every row's typed amount, where non-numeric or negative text counts
	/// as 0. For example, 3 soldiers at TreatGold 20 cost 60 gold.
	/// </summary>
	public void RefreshTreaGoldAndDiamond()
	{
		int gold_count = 0;
		int diamond_count = 0;
		for(int i=0,max=treat_item_list.Count;i<max;i++)
		{
			TreatSoldierItem treat_script = treat_item_list[i];
			int num = 0;
			if(U3dCmn.IsNumeric(treat_script.treat_input.text)&&int.Parse(treat_script.treat_input.text)>=0)
			{
				num = int.Parse(treat_script.treat_input.text);				
			}
			
            SoldierMBInfo army_info = U3dCmn.GetSoldierInfoFromMb((int)treat_script.now_unit.nExcelID1,(int)treat_script.now_unit.nLevel2);
			gold_count += num*army_info.TreatGold;
			// Diamond cost is rounded up for each row, so 3 soldiers at 0.5 diamonds each cost 2
			// diamonds rather than 1.5. Row costs are then added.
			diamond_count+= Mathf.CeilToInt(num*army_info.TreatDiamond);
		}
		
		gold_treat_label.text=U3dCmn.GetNumStr((uint)gold_count);
		diamond_treat_label.text=	diamond_count.ToString();	
	}
	
	/// <summary>
	/// Sends a separate gold heal request for each row with a positive amount, and rows left at 0
	/// are skipped. The same input parsing is used as for the totals.
	/// </summary>
	public void GoldTreatSoldier()//金币治疗
	{
		for(int i=0,max=treat_item_list.Count;i<max;i++)
		{
			TreatSoldierItem treat_script = treat_item_list[i];
			int num = 0;
			if(U3dCmn.IsNumeric(treat_script.treat_input.text)&&int.Parse(treat_script.treat_input.text)>=0)
			{
				num = int.Parse(treat_script.treat_input.text);				
			}
			
			if(num>0)
			{
				SoldierManager.instance.TreatSoldier(treat_script.now_unit.nExcelID1,treat_script.now_unit.nLevel2,(uint)num,(int)CMNCMD.TREAT.TREAT_GOLD);
			}
		}
	}
	
	/// <summary>
	/// Works the same way as GoldTreatSoldier but asks for diamond payment on each row.
	/// </summary>
	public void DiamondTreatSoldier()//钻石治疗
	{
		for(int i=0,max=treat_item_list.Count;i<max;i++)
		{
			TreatSoldierItem treat_script = treat_item_list[i];
			int num = 0;
			if(U3dCmn.IsNumeric(treat_script.treat_input.text)&&int.Parse(treat_script.treat_input.text)>=0)
			{
				num = int.Parse(treat_script.treat_input.text);				
			}
			
			if(num>0)
			{
				SoldierManager.instance.TreatSoldier(treat_script.now_unit.nExcelID1,treat_script.now_unit.nLevel2,(uint)num,(int)CMNCMD.TREAT.TREAT_DIAMOND);
			}
		}
	}
	//------------
	
	//A提示
	private void RereshWarnUI()
	{
		bool set_icon = false;
		
		if(MarchManager.instance.MarchMap.Count>0)
		{
			set_icon = true;
		}
		
		if(MarchManager.instance.CollectMap.Count>0)
		{
			set_icon = true;
		}
		
		if(MarchManager.instance.SentAssistMap.Count>0)
		{
			set_icon = true;
		}

		if(set_icon)
		{
			march_icon.gameObject.SetActive(true);
		}
		else
		{
			march_icon.gameObject.SetActive(false);
		}
		
		if(SoldierManager.instance.HurtSoldierMap.Count>0)
		{
			treat_icon.gameObject.SetActive(true);
		}
		else
		{
			treat_icon.gameObject.SetActive(false);
		}
	}
	//--
	
	void InitialEnhanceStatus()
	{
		// Resets both timers before the restart. A boost that has already expired skips the
		// countdown loop and ends on "00:00" as well.
		atk_status_label.text="00:00";
		def_status_label.text="00:00";
		
		GAMECMD.StatusUnit atk_status = KingdomStatusManager.Instance.GetStatus((uint)GAMECMD.STATUS_TYPE.ATTACK_ENHANCE);
		// Stopping before starting keeps one countdown per label, even though InitialData calls
		// this on every rebuild.
		StopCoroutine("AtkCountdown");
		StartCoroutine("AtkCountdown",(int)atk_status.nLeftTime3);
		
		GAMECMD.StatusUnit def_status = KingdomStatusManager.Instance.GetStatus((uint)GAMECMD.STATUS_TYPE.DEFECE_ENHANCE);
		StopCoroutine("DefCountdown");
		StartCoroutine("DefCountdown",(int)def_status.nLeftTime3);
	}
	
	void OpenEnhanceAtkPanel()
	{
		KingdomStatusWin.show_atk_status_panel = true;
		KingdomStatusWin.OpenWindow();
	}
	
	void OpenEnhanceDefPanel()
	{
		KingdomStatusWin.show_def_status_panel = true;
		KingdomStatusWin.OpenWindow();
	}
	
	void AddCom()
	{
		SkillManager.instance.OpenAddComWin();		
	}
	
	/// <summary>
	/// end_time is read as an absolute time in the units of DataConvert.DateTimeToInt, and the
	/// remaining seconds are recomputed from the clock each tick instead of being decremented. The
	/// label updates about once a second and shows "00:00" once the time has passed.
	/// </summary>
	IEnumerator AtkCountdown(int end_time)
	{
		int sec = end_time - DataConvert.DateTimeToInt(System.DateTime.Now);
		while(sec>0)
		{			
			sec = end_time - DataConvert.DateTimeToInt(System.DateTime.Now);
			
			atk_status_label.text = U3dCmn.GetSmpTimeStrFromSec(sec);
			
			yield return new WaitForSeconds(1);
		}

		atk_status_label.text="00:00";
	}
	
	IEnumerator DefCountdown(int end_time)
	{
		int sec = end_time - DataConvert.DateTimeToInt(System.DateTime.Now);
		while(sec>0)
		{			
			sec = end_time - DataConvert.DateTimeToInt(System.DateTime.Now);
			
			def_status_label.text = U3dCmn.GetSmpTimeStrFromSec(sec);
			
			yield return new WaitForSeconds(1);
		}

		def_status_label.text="00:00";
	}
	
	public void OpenVPTroopsDetailWin()
	{
		// Builds the enemy lineup for the current VP stage and level from its info, with list
		// entry i placed in row i/3 and column i%3; for example, i = 4 gives row 1, column 1. The
		// level and count lists are read at the same indexes as ArmyList.
		VictorPathInfo vp_info = U3dCmn.GetVPInfoByID(vp_stage,vp_level);
		GAMECMD.CombatArmyUnit[] detail_array = new GAMECMD.CombatArmyUnit [vp_info.ArmyList.Count];
		for(int i=0;i<detail_array.Length;i++)
		{
			detail_array[i].nRow1 = (uint)i/3;
			detail_array[i].nCol2 = (uint)i%3;
			detail_array[i].nExcelID3 = vp_info.ArmyList[i];
			detail_array[i].nLevel4 = vp_info.ArmyLevelList[i];
			
			SoldierMBInfo soldier_info = U3dCmn.GetSoldierInfoFromMb((int)detail_array[i].nExcelID3,(int)detail_array[i].nLevel4);
			
			// Base stats are scaled by the stage bonus, so ATK 100 with an AtkAdd of 0.2 gives
			// 120.
			detail_array[i].fAtk5 = soldier_info.ATK*(1+vp_info.AtkAdd);
			detail_array[i].fDef6 = soldier_info.DEF*(1+vp_info.DefAdd);
			detail_array[i].nNum7 = vp_info.ArmyNumList[i];
		}
		
		GameObject battle_level_troop_win_obj = BTLevelTroopWin.OpenWindow();
		if(battle_level_troop_win_obj!=null)
		{
			BTLevelTroopWin battle_level_troop_win_script = battle_level_troop_win_obj.GetComponent<BTLevelTroopWin>();
			battle_level_troop_win_script.InitialVPArmy(vp_info,detail_array);
		}
	}
	
	/// <summary>
	/// Returns true as soon as any cell has a positive count. An empty map, or a map where every
	/// cell is at 0, such as after a preset shortfall, returns false.
	/// </summary>
	public bool CheckMarchTroops()
	{
		if(select_soldier_map.Count==0)
		{
			return false;
		}
		
		foreach(DictionaryEntry temppair in select_soldier_map)
        {	
			GAMECMD.ArmyUnit army= (GAMECMD.ArmyUnit)temppair.Value;
			
			if(army.nNum3>0) return true;
		}
		
		return false;
	}
	
	//----搜索阵型场景
	public void OpenFormationWin()
	{
		// The result of ArmyFormationWin.OpenWindow is used without a null check.
		GameObject obj= ArmyFormationWin.OpenWindow();
		ArmyFormationWin script = obj.GetComponent<ArmyFormationWin>();
		script.InitialData();
	}
}
