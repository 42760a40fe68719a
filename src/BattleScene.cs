/*
 * Plays back a recorded combat report as an animated battle screen. StartBattleWithLog stores the
 * CombatData, fills both name and icon panels and creates hidden unit slots for each side. On the
 * next Update frame, InitialBattleWithLog converts the report's armies into BattleMatrixData,
 * reveals and nudges the occupied slots, seeds BattleLogicManager and starts ticking. Each tick
 * reports one attack through a callback; the attacker's animation end starts the defenders'
 * animations, and the last defender's end runs the next tick, so the battle advances as animations
 * complete rather than per frame. When Tick reports the end, EndBattleCallback gets the report and
 * the scene destroys itself a second later.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class BattleScene : MonoBehaviour
{
	/// <summary>
	/// Receives the same CombatData passed to StartBattleWithLog, both when Tick ends the battle
	/// and in SkipBattle.
	/// </summary>
	public delegate void EndBattleDelegate(CombatData combat_data);
	/// <summary>
	/// Each scene owns its own logic manager, but the round counters and max_tick used for the
	/// round label are read as statics on BattleLogicManager.
	/// </summary>
	private BattleLogicManager logic_manager=new BattleLogicManager();
	
	public UISprite left_char_icon;
	public UILabel left_char_name_label;
	public UILabel left_char_level_label;
	public UISprite right_char_icon;
	public UILabel right_char_name_label;
	public UILabel right_char_level_label;
	
	//動態生成的Obj
	public GameObject[,] SelfObjs=new GameObject[BattleLogicManager.MAX_ROW,BattleLogicManager.MAX_COLUMN];
	/// <summary>
	/// Like SelfObjs, indexed [row, column]. InitialBattleScene fills six cells, and unit PosX/PosY
	/// from the report index straight into these grids.
	/// </summary>
	public GameObject[,] EnemyObjs=new GameObject[BattleLogicManager.MAX_ROW,BattleLogicManager.MAX_COLUMN];
	
	/// <summary>
	/// Holds the current tick from BattleTickCallback until AttackFinish reads it. Each tick
	/// overwrites it, so the attack and defense animations of one tick must finish before the next
	/// Tick.
	/// </summary>
	private BattleTickData battle_tick_data;
	
	public GameObject SelfScene;
	public GameObject EnemyScene;
	public GameObject LeftSoldierItem;
	public GameObject RightSoldierItem;
	public GameObject char_info;
	public GameObject skip_btn;
	public GameObject left_info;
	public GameObject right_info;
	
	/// <summary>
	/// Local positions of the six slots per side. Index i becomes row i / MAX_COLUMN, column i %
	/// MAX_COLUMN; the enemy positions mirror these to the right with slightly different offsets.
	/// </summary>
	private Vector3[] self_pos_array;
	private Vector3[] enemy_pos_array;
	
	private CombatData now_combat_data;
	
	//結束動畫流程回叫
	public static EndBattleDelegate EndBattleCallback;
	
	/// <summary>
	/// Set by StartBattleWithLog and cleared by Update after one use, so InitialBattleWithLog runs
	/// once, on the frame after the slots are created.
	/// </summary>
	private bool initial_scene=false;
	
	//本場戰役的回合數
	public UILabel battle_round;
	//讀秒動畫
	public UILabel play_back;
	
	/// <summary>
	/// Picks the scale for the device type. On iPhone 5 the info panels are spread 44 units outward
	/// on each side, on Android phones by DeviceUtils.offset; on iPad the character info and round
	/// label move up 20 and the skip button down 20.
	/// </summary>
	void Awake () 
	{
		if (U3dCmn.GetDeviceType () == CMNCMD.DEVICE_TYPE.IPHONE)
		{
			transform.localScale = CommonData.iphonescale;
			if (U3dCmn.GetIphoneType () == CMNCMD.IPHONE_TYPE.IPHONE5)
			{
				left_info.transform.localPosition = left_info.transform.localPosition + new Vector3 (-44f, 0f, 0f);
				right_info.transform.localPosition = right_info.transform.localPosition + new Vector3 (44f, 0f, 0f);
			}
			else if (U3dCmn.GetIphoneType () == CMNCMD.IPHONE_TYPE.ANDROIDPHONE)
			{
				left_info.transform.localPosition = left_info.transform.localPosition + new Vector3 (-DeviceUtils.offset, 0f, 0f);
				right_info.transform.localPosition = right_info.transform.localPosition + new Vector3 (DeviceUtils.offset, 0f, 0f);
			}
		}
		else if (U3dCmn.GetDeviceType () == CMNCMD.DEVICE_TYPE.IPAD)
		{
			transform.localScale = CommonData.ipadscale;
			char_info.transform.localPosition = char_info.transform.localPosition + new Vector3(0f,20f,0f);
			skip_btn.transform.localPosition = skip_btn.transform.localPosition + new Vector3(0f,-20f,0f);
			battle_round.transform.localPosition = battle_round.transform.localPosition + new Vector3(0f,20f,0f);
		}
	}
	
	// Use this for initialization
	void Start ()
	{
	}
	
	/// <summary>
	/// Checks the flag first and clears it after, so each StartBattleWithLog call starts the
	/// simulation exactly once.
	/// </summary>
	void Update ()
	{
		if(initial_scene)
		{
			InitialBattleWithLog();
			initial_scene=false;
		}
	}
	
	//啟動戰鬥場景
	public static GameObject LaunchBattleScene()
	{
		// Can return null if the prefab fails to load, and then plays no sound; callers must check
		// before calling StartBattleWithLog.
		GameObject battle_scene = U3dCmn.GetObjFromPrefab ("Battle/BattleScene");		
		if (battle_scene != null)
		{
			battle_scene.transform.localPosition = new Vector3 (0, 0, CommonData.GetDepth ());
			SoundManager.PlayBattleSound();
			SoundManager.StopMainSceneSound();
		}
		return battle_scene;
	}
	
	private void DismissPanel()
	{
		// Hands the z set from CommonData.GetDepth at launch back to CommonData before the object
		// is destroyed; the music swap mirrors LaunchBattleScene.
		CommonData.SubDepth (transform.localPosition.z);
		Destroy(gameObject);
		
		SoundManager.StopBattleSound();
		SoundManager.PlayMainSceneSound();
	}
	
	
	/// <summary>
	/// Entry point after LaunchBattleScene. The UI fields are filled at once, and the battle itself
	/// starts in the next Update.
	/// </summary>
	public void StartBattleWithLog(CombatData combat_data)
	{
		now_combat_data=combat_data;
		InitialBattleScene();
		initial_scene=true;
	}
	
	//以戰報的方式模擬戰鬥
	public void InitialBattleWithLog()
	{
		// Builds one BattleMatrixData per army unit: attacker units get Attack = true and the
		// attacker's side-wide stats, defender units Attack = false and the defender's.
		List<BattleMatrixData> matrix_data=new List<BattleMatrixData>();
		List<BattleMatrixData> enemy_data=new List<BattleMatrixData>();
	
		//把攻擊方與防守方的資料填入資料
		matrix_data.Clear();
		for(int i=0;i<now_combat_data.AttackArmyArray.Length;i++)
		{
			GAMECMD.CombatLogArmyUnit army_unit=now_combat_data.AttackArmyArray[i];
			BattleMatrixData battle_data=new BattleMatrixData();
			battle_data.PosX=(int)army_unit.nRow1;
			battle_data.PosY=(int)army_unit.nCol2;
			battle_data.SoldierID=(int)army_unit.nExcelID3;
			battle_data.SoldierLevel=(int)army_unit.nLevel4;
			// OriginalNum keeps the starting count, while Num is the field the battle reduces.
			battle_data.Num=battle_data.OriginalNum=(int)army_unit.nNum7;
			battle_data.Atk=army_unit.fAtk5;
			battle_data.Def=army_unit.fDef6;
			// Side-wide rates are fractions turned into whole percents with rounding to even:
			// fAttackerCrit 0.125 gives 12.5, which becomes 12.
			battle_data.Crit=System.Convert.ToInt32(now_combat_data.fAttackerCrit*100f);
			battle_data.Resistance=System.Convert.ToInt32(now_combat_data.fAttackerResist*100f);
			battle_data.Accurate=System.Convert.ToInt32(now_combat_data.fAttackerAccurate*100f);
			battle_data.Avoid=System.Convert.ToInt32(now_combat_data.fAttackerAvoid*100f);
			// This flag later decides whether BattleTickCallback looks up the acting unit in
			// SelfObjs or EnemyObjs.
			battle_data.Attack=true;
			battle_data.FinishAtk=false;
			matrix_data.Add(battle_data);
		}
		
		enemy_data.Clear();
		for(int i=0;i<now_combat_data.DefenderArmyArray.Length;i++)
		{
			GAMECMD.CombatLogArmyUnit army_unit=now_combat_data.DefenderArmyArray[i];
			BattleMatrixData battle_data=new BattleMatrixData();
			battle_data.PosX=(int)army_unit.nRow1;
			battle_data.PosY=(int)army_unit.nCol2;
			battle_data.SoldierID=(int)army_unit.nExcelID3;
			battle_data.SoldierLevel=(int)army_unit.nLevel4;
			battle_data.Num=battle_data.OriginalNum=(int)army_unit.nNum7;
			battle_data.Atk=army_unit.fAtk5;
			battle_data.Def=army_unit.fDef6;
			battle_data.Crit=System.Convert.ToInt32(now_combat_data.fDefenderCrit*100f);
			battle_data.Resistance=System.Convert.ToInt32(now_combat_data.fDefenderResist*100f);
			battle_data.Accurate=System.Convert.ToInt32(now_combat_data.fDefenderAccurate*100f);
			battle_data.Avoid=System.Convert.ToInt32(now_combat_data.fDefenderAvoid*100f);
			battle_data.Attack=false;
			battle_data.FinishAtk=false;
			enemy_data.Add(battle_data);
		}
		
		// nRand seeds the logic manager. Only bAttackerFirst == 1 lets the attacker move first;
		// any other value means the defender does.
		InitialBattleData(matrix_data.ToArray(),enemy_data.ToArray(),(int)now_combat_data.nRand,(now_combat_data.bAttackerFirst==1));
		// Starts the first tick here; every later tick comes from DefenseFinish.
		BattleTick ();
	}
	
	/// <summary>
	/// Builds a fixed six-versus-six battle as raw bytes and runs it through the logic manager
	/// three times with the same data and a seed of 0.
	/// </summary>
	void InitialServerData()
	{
		//初始化伺服器資料
		ServerBattleParam initial_battle=new ServerBattleParam();
		initial_battle.RandomSeed1=0;
		initial_battle.AttackFirst2=1;
		initial_battle.AttackCrit3=0f;
		initial_battle.AttackResistance4=0f;
		initial_battle.AttackAvoid5=0f;
		initial_battle.AttackAccurate6=0f;
		initial_battle.DefenseCrit7=0f;
		initial_battle.DefenseResistance8=0f;
		initial_battle.DefenseAvoid9=0f;
		initial_battle.DefenseAccurate10=0f;
		initial_battle.AttackNum11=6;
		initial_battle.DefenseNum12=6;
		
		//我方部隊
		ServerBattleMatrixData[] matrix_data_attack=new ServerBattleMatrixData[6];
		for(int i=0;i<matrix_data_attack.Length;i++)
		{
			// Lays six units in rows of three: i = 4 gives row 1, column 1.
			matrix_data_attack[i].PosX1=i/3;
			matrix_data_attack[i].PosY2=i%3;
			matrix_data_attack[i].SoldierID3=2;
			matrix_data_attack[i].SoldierLevel4=1;
			matrix_data_attack[i].Atk5=10f;
			matrix_data_attack[i].Def6=10f;
			matrix_data_attack[i].Num7=50;
		}
		
		//敵方
		ServerBattleMatrixData[] matrix_data_defense=new ServerBattleMatrixData[6];
		for(int i=0;i<matrix_data_defense.Length;i++)
		{
			matrix_data_defense[i].PosX1=i/3;
			matrix_data_defense[i].PosY2=i%3;
			matrix_data_defense[i].SoldierID3=3;
			matrix_data_defense[i].SoldierLevel4=1;
			matrix_data_defense[i].Atk5=10.1f;
			matrix_data_defense[i].Def6=10.1f;
			matrix_data_defense[i].Num7=1;
		}
		
		byte[] initial_data=DataConvert.StructToByte<ServerBattleParam>(initial_battle);
		byte[] matrix_data=DataConvert.StructArrayToByte<ServerBattleMatrixData>(matrix_data_attack);
		byte[] defense_data=DataConvert.StructArrayToByte<ServerBattleMatrixData>(matrix_data_defense);
		
		//將數值結合在一起
		byte[] total_data=new byte[initial_data.Length+matrix_data.Length+defense_data.Length];
		System.Array.Copy(initial_data,0,total_data,0,initial_data.Length);
		System.Array.Copy(matrix_data,0,total_data,initial_data.Length,matrix_data.Length);
		System.Array.Copy(defense_data,0,total_data,initial_data.Length+matrix_data.Length,defense_data.Length);
		
		
		//兵種相剋
		SoldierCounterData[] soldier_counter_data=new SoldierCounterData[4];
		for(int i=0;i<soldier_counter_data.Length;i++)
		{
			SoldierCounterData temp_counter_data=new SoldierCounterData();
			temp_counter_data.SoldierID1=i+1;
			// Pairs soldier ID i+1 with counter ID (i+2) % 4: 1→2, 2→3, 3→0, 4→1, each with rate
			// 1.2.
			temp_counter_data.CounterSoldierID2=(i+2)%4;
			temp_counter_data.CounterRate3=1.2f;
			soldier_counter_data[i]=temp_counter_data;
		}
		byte[] counter_data=DataConvert.StructArrayToByte<SoldierCounterData>(soldier_counter_data);
		
		//把資料打入伺服器
		for(int i=0;i<3;i++)
		{
			logic_manager.InitialServerData(total_data,counter_data);
            logic_manager.StartBattle();
		}
	}
	
	/// <summary>
	/// Creates every slot up front and hides it; only slots named by units in InitialBattleData are
	/// shown.
	/// </summary>
	private void InitialBattleScene()
	{
		left_char_icon.spriteName=U3dCmn.GetCharSmpIconName((int)now_combat_data.AttackerHeadID);
		left_char_name_label.text=now_combat_data.AttackerName;
		left_char_level_label.text = now_combat_data.AttackerLevel.ToString ();
		
		right_char_icon.spriteName=U3dCmn.GetCharSmpIconName((int)now_combat_data.DefenderHeadID);
		right_char_name_label.text=now_combat_data.DefenderName;
		right_char_level_label.text = now_combat_data.DefenderLevel.ToString ();
		
		self_pos_array = new Vector3[6];
		self_pos_array[0]=new Vector3(-55f,80f,-1f);
		self_pos_array[1]=new Vector3(-70f,0f,-1f);
		self_pos_array[2]=new Vector3(-85f,-80f,-1f);
		self_pos_array[3]=new Vector3(-150f,80f,-1f);
		self_pos_array[4]=new Vector3(-165f,0f,-1f);
		self_pos_array[5]=new Vector3(-180f,-80f,-1f);
		
		enemy_pos_array = new Vector3[6];
		enemy_pos_array[0]=new Vector3(68f,79f,-1f);
		enemy_pos_array[1]=new Vector3(83f,-1f,-1f);
		enemy_pos_array[2]=new Vector3(98f,-81f,-1f);
		enemy_pos_array[3]=new Vector3(163f,79f,-1f);
		enemy_pos_array[4]=new Vector3(178f,-1f,-1f);
		enemy_pos_array[5]=new Vector3(193f,-81f,-1f);

		for(int i=0;i<self_pos_array.Length;i++)
		{
			GameObject obj=NGUITools.AddChild(SelfScene,LeftSoldierItem);
			obj.transform.localPosition=self_pos_array[i];
			// The grids must have at least i / MAX_COLUMN + 1 rows for every i below six, or this
			// index goes out of range.
			int pos_x=i/BattleLogicManager.MAX_COLUMN;
			int pos_y=i%BattleLogicManager.MAX_COLUMN;
			obj.SetActive(false);
			SelfObjs[pos_x,pos_y]=obj;
		}
		
		for(int i=0;i<enemy_pos_array.Length;i++)
		{
			GameObject obj=NGUITools.AddChild(EnemyScene,RightSoldierItem);
			obj.transform.localPosition=enemy_pos_array[i];
			int pos_x=i/BattleLogicManager.MAX_COLUMN;
			int pos_y=i%BattleLogicManager.MAX_COLUMN;
			obj.SetActive(false);
			EnemyObjs[pos_x,pos_y]=obj;
		}
	}
	
	/// <summary>
	/// Each unit's PosX/PosY must address a slot made in InitialBattleScene. Offsets are added to
	/// the current position, so calling this twice on the same slots adds them twice.
	/// </summary>
	public void InitialBattleData(BattleMatrixData[] attack_matrix,BattleMatrixData[] defense_matrix,int random_seed,bool self_first)
	{
		for(int i=0;i<attack_matrix.Length;i++)
		{
			GameObject obj = SelfObjs[attack_matrix[i].PosX,attack_matrix[i].PosY];
			obj.SetActive(true);
			BattleMatrix matrix=obj.GetComponent<BattleMatrix>();
			// Catapult sprites get a vertical nudge per level 1–5; other levels below 100 stay in
			// place.
			if(attack_matrix[i].SoldierID == (int)SoldierType.CATAPULT)
			{
				if(attack_matrix[i].SoldierLevel==1)
				{
					obj.transform.localPosition = obj.transform.localPosition+new Vector3(0f,-1f,0f);
				}
				else if(attack_matrix[i].SoldierLevel==2)
				{
					obj.transform.localPosition = obj.transform.localPosition+new Vector3(0f,-3f,0f);
				}
				else if(attack_matrix[i].SoldierLevel==3)
				{
					obj.transform.localPosition = obj.transform.localPosition+new Vector3(0f,-4f,0f);
				}
				else if(attack_matrix[i].SoldierLevel==4)
				{
					obj.transform.localPosition = obj.transform.localPosition+new Vector3(0f,5f,0f);
				}
				else if(attack_matrix[i].SoldierLevel==5)
				{
					obj.transform.localPosition = obj.transform.localPosition+new Vector3(0f,3f,0f);
				}
				else if(attack_matrix[i].SoldierLevel>=100)
				{
					// Levels of 100 and above move right on the left side, and the defender loop mirrors
					// this with -22 on the right side. The same threshold picks the dragon sound
					// in PlayAttackSound.
					obj.transform.localPosition = obj.transform.localPosition+new Vector3(22f,-5f,0f);
				}
			}
			else if(attack_matrix[i].SoldierID == (int)SoldierType.CAVALRY)
			{
				// Every cavalry level shifts down 3; archers only at levels 4 and 5.
				obj.transform.localPosition = obj.transform.localPosition+new Vector3(0f,-3f,0f);
			}
			else if(attack_matrix[i].SoldierID == (int)SoldierType.ARCHER)
			{
				if(attack_matrix[i].SoldierLevel==4)
				{
					obj.transform.localPosition = obj.transform.localPosition+new Vector3(0f,-1f,0f);
				}
				else if(attack_matrix[i].SoldierLevel==5)
				{
					obj.transform.localPosition = obj.transform.localPosition+new Vector3(0f,-2f,0f);
				}
			}
			matrix.InitialMatrixData(attack_matrix[i]);
		}
		
		// Matches the attacker loop, with only the x offset for levels 100 and above flipped in
		// sign.
		for(int i=0;i<defense_matrix.Length;i++)
		{
			GameObject obj = EnemyObjs[defense_matrix[i].PosX,defense_matrix[i].PosY];
			obj.SetActive(true);
			BattleMatrix matrix=obj.GetComponent<BattleMatrix>();
			if(defense_matrix[i].SoldierID == (int)SoldierType.CATAPULT)
			{
				if(defense_matrix[i].SoldierLevel==1)
				{
					obj.transform.localPosition = obj.transform.localPosition+new Vector3(0f,-1f,0f);
				}
				else if(defense_matrix[i].SoldierLevel==2)
				{
					obj.transform.localPosition = obj.transform.localPosition+new Vector3(0f,-3f,0f);
				}
				else if(defense_matrix[i].SoldierLevel==3)
				{
					obj.transform.localPosition = obj.transform.localPosition+new Vector3(0f,-4f,0f);
				}
				else if(defense_matrix[i].SoldierLevel==4)
				{
					obj.transform.localPosition = obj.transform.localPosition+new Vector3(0f,5f,0f);
				}
				else if(defense_matrix[i].SoldierLevel==5)
				{
					obj.transform.localPosition = obj.transform.localPosition+new Vector3(0f,3f,0f);
				}
				else if(defense_matrix[i].SoldierLevel>=100)
				{
					obj.transform.localPosition = obj.transform.localPosition+new Vector3(-22f,-5f,0f);
				}
			}
			else if(defense_matrix[i].SoldierID == (int)SoldierType.CAVALRY)
			{
				obj.transform.localPosition = obj.transform.localPosition+new Vector3(0f,-3f,0f);
			}
			else if(defense_matrix[i].SoldierID == (int)SoldierType.ARCHER)
			{
				if(defense_matrix[i].SoldierLevel==4)
				{
					obj.transform.localPosition = obj.transform.localPosition+new Vector3(0f,-1f,0f);
				}
				else if(defense_matrix[i].SoldierLevel==5)
				{
					obj.transform.localPosition = obj.transform.localPosition+new Vector3(0f,-2f,0f);
				}
			}
			matrix.InitialMatrixData(defense_matrix[i]);
		}
		// The soldier counter table comes from CommonMB.SoldierCounterList, not from the combat
		// report.
		logic_manager.InitialData(attack_matrix,defense_matrix,CommonMB.SoldierCounterList,random_seed,self_first);		
	}
	
	//開始一次戰鬥的回合
	private void BattleTick()
	{
		// Set again before every Tick because BattleTickCallback clears it after each use.
		logic_manager.ShowAnimationCallBack=new BattleLogicManager.ShowAnimation(BattleTickCallback);
		
		// True means the battle is over. Otherwise the chain goes on only through
		// BattleTickCallback, AttackFinish and DefenseFinish, which calls back here.
		if(logic_manager.Tick())
		{
			if(EndBattleCallback!=null)
			{
				EndBattleCallback(now_combat_data);
			}
			
			// Integer division merges the two sides' counters: AttackRound 3 and DefenseRound 2
			// give 5 / 2 + 1 = 3.
			int now_battle_round = (BattleLogicManager.AttackRound + BattleLogicManager.DefenseRound)/2 + 1;
			battle_round.text = string.Format(U3dCmn.GetWarnErrTipFromMB((int)CMNCMD.MB_TEXT.ROUND_TITLE),now_battle_round,BattleLogicManager.max_tick);
			
			// Started by name, so the string must match the coroutine's method name exactly.
			StartCoroutine ("ColseCountdown");
		}
	}
	private IEnumerator ColseCountdown()
	{
		yield return new WaitForSeconds (1f);
		DismissPanel();
	}
	
	//BattleLogicManager回叫，顯示該回合的動畫
	private void BattleTickCallback(BattleTickData battle_data)
	{
		// Stored for AttackFinish, which runs later when the attacker's animation ends.
		battle_tick_data=battle_data;
		if(battle_tick_data.AttackData.Attack)
		{
			BattleMatrix battle = SelfObjs[battle_tick_data.AttackData.PosX,battle_tick_data.AttackData.PosY].GetComponent<BattleMatrix>();
			battle.AnimEndCallBack=new BattleMatrix.AnimEndDelegete(AttackFinish);
			battle.Attack(battle_tick_data.AttackData);
		}
		else
		{
			BattleMatrix battle = EnemyObjs[battle_tick_data.AttackData.PosX,battle_tick_data.AttackData.PosY].GetComponent<BattleMatrix>();
			battle.AnimEndCallBack=new BattleMatrix.AnimEndDelegete(AttackFinish);
			battle.Attack(battle_tick_data.AttackData);
		}
		
		// Updates the round label on every tick, with the same formula used at the end of the
		// battle.
		int now_battle_round = (BattleLogicManager.AttackRound + BattleLogicManager.DefenseRound)/2 + 1;
		battle_round.text = string.Format(U3dCmn.GetWarnErrTipFromMB((int)CMNCMD.MB_TEXT.ROUND_TITLE),now_battle_round,BattleLogicManager.max_tick);
		
		// Cleared so only BattleTick can set it again before the next Tick.
		logic_manager.ShowAnimationCallBack=null;
	}
	
	//當某個部隊結束攻擊的動畫後，進行防守動畫
	private void AttackFinish(BattleMatrix from_matrix)
	{		
		// Cleared first so later animation ends of this unit do not run AttackFinish again.
		from_matrix.AnimEndCallBack=null;	
		
		if(battle_tick_data.AttackData.Attack)
		{
			//顯示攻方攻，然後輪到防守方
			for(int i=0;i<battle_tick_data.DefenseData.Length;i++)
			{
				BattleResultData defense_data=battle_tick_data.DefenseData[i];
				BattleMatrix battle = EnemyObjs[defense_data.PosX,defense_data.PosY].GetComponent<BattleMatrix>();
				// Only the last defender gets DefenseFinish, so DefenseData must not be empty for
				// the next tick to be scheduled.
				if(i==battle_tick_data.DefenseData.Length-1)
				{
					//訊息中的最後一個物件，當這個物件結束動畫後，輪下一個回合
					battle.AnimEndCallBack=new BattleMatrix.AnimEndDelegete(DefenseFinish);
				}
				battle.Defense(battle_tick_data.AttackData,defense_data);
			}
		}
		else
		{
			//顯示守方攻，然後輪到攻方
			for(int i=0;i<battle_tick_data.DefenseData.Length;i++)
			{
				BattleResultData defense_data=battle_tick_data.DefenseData[i];
				BattleMatrix battle = SelfObjs[defense_data.PosX,defense_data.PosY].GetComponent<BattleMatrix>();
				if(i==battle_tick_data.DefenseData.Length-1)
				{
					//訊息中的最後一個物件，當這個物件結束動畫後，輪下一個回合
					battle.AnimEndCallBack=new BattleMatrix.AnimEndDelegete(DefenseFinish);
				}
				battle.Defense(battle_tick_data.AttackData,defense_data);
			}
		}
		
		// Played after the defenders' animations have started, chosen by the attacking unit's
		// soldier type and level.
		PlayAttackSound(from_matrix.now_matrix_data.SoldierID,from_matrix.now_matrix_data.SoldierLevel);
	}
	
	//防守動畫結束，開始下一次的攻擊
	private void DefenseFinish(BattleMatrix from_matrix)
	{
		from_matrix.AnimEndCallBack=null;	
		BattleTick();
	}
	
	/// <summary>
	/// Same end as a finished battle, but immediate: no round label update and no one-second delay.
	/// </summary>
	private void SkipBattle()
	{
		if(EndBattleCallback!=null)
		{
			EndBattleCallback(now_combat_data);
		}
		DismissPanel ();
	}
	
	/// <summary>
	/// Level 100 is the same threshold InitialBattleData uses for the catapult offset; unknown
	/// soldier types play nothing.
	/// </summary>
	void PlayAttackSound(int soldier_type,int level)
	{
		switch (soldier_type) 
		{
		case (int)SoldierType.SWORDSMAN:
			SoundManager.PlaySwordSound();
			break;
		
		case (int)SoldierType.ARCHER:
			SoundManager.PlayArcherSound();
			break;
		
		case (int)SoldierType.CAVALRY:
			SoundManager.PlayCavalrySound();
			break;
		
		case (int)SoldierType.CATAPULT:
			if(level<100)
			{
				SoundManager.PlayCatapultSound();
			}
			else
			{
				SoundManager.PlayDragonSound();
			}
			break;
		
		default:
			break;
		}
	}
}
