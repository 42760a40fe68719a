/*
 * Turns a server's byte description of a battle into two 2×3 grids of units, one per side, and
 * plays the fight out with a seeded random generator. It then packs each unit's losses and the
 * outcome back into bytes. InitialServerData (or InitialData) must run first; StartBattle then
 * calls Tick until it reports the end. In each Tick, the side with fewer completed rounds picks
 * its next living cell in row-major order. That unit attacks targets chosen by its soldier type,
 * AttackResult rolls hit and crit, and RefreshMatrixData writes the survivors back into the
 * opposing grid. AttackRound and DefenseRound are static, so every instance shares and resets
 * them.
 */
using System;
using System.Collections.Generic;

public class BattleLogicManager
{

	/// <summary>
	/// Grid size: PosX indexes rows 0..MAX_ROW-1 and PosY indexes columns 0..MAX_COLUMN-1; every
	/// loop over the grids uses these bounds.
	/// </summary>
	public static int MAX_ROW = 2;
	public static int MAX_COLUMN = 3;

	/// <summary>
	/// Round cap checked by IsBattleEnd: with 40, the battle ends once AttackRound + DefenseRound
	/// reaches 80, because 80 / 2 + 1 = 41 &gt; 40, while a sum of 79 gives 39 + 1 = 40.
	/// </summary>
	public static int max_tick = 40;
	/// <summary>
	/// Returns 0 on success. It returns -1 if counter_data is not exactly four SoldierCounterData
	/// records, -2 if the bytes after the header do not exactly fit AttackNum11 + DefenseNum12 unit
	/// records, and -3 for any exception, which is logged.
	/// </summary>
	public int InitialServerData(byte[] soldier_data, byte[] counter_data)
	{
        int err_code = 0;
        try
        {
            if (U3dCmn.GetSizeofSimpleStructure<SoldierCounterData>() * 4 != counter_data.Length)
            {
                return -1;
            }
            // Cleared only after the size check passes, so a rejected call leaves the previous
            // counter table in place.
            CounterList.Clear();
            var counter_arr = DataConvert.ByteToStructArray<SoldierCounterData>(counter_data, 4);
            for (int i = 0; i < counter_arr.Length; i++)
            {
                CounterList.Add(counter_arr[i]);
            }
            var server_data = DataConvert.ByteToStruct<ServerBattleParam>(soldier_data);
            int data_size = U3dCmn.GetSizeofSimpleStructure<ServerBattleParam>();
            // If soldier_data is shorter than the header, left_len is negative, the allocation
            // throws, and the call returns -3.
            int left_len = soldier_data.Length - data_size;
            byte[] battle_param = new byte[left_len];
            Array.Copy(soldier_data, data_size, battle_param, 0, left_len);
            int attack_size = U3dCmn.GetSizeofSimpleStructure<ServerBattleMatrixData>() * server_data.AttackNum11;
            int defense_size = U3dCmn.GetSizeofSimpleStructure<ServerBattleMatrixData>() * server_data.DefenseNum12;
            // The fit must be exact: with record size S, 3 attackers and 2 defenders, left_len
            // must be exactly 5·S, and any extra byte gives -2.
            if (attack_size + defense_size == left_len)
            {
                byte[] attack_temp_data = new byte[attack_size];
                Array.Copy(battle_param, 0, attack_temp_data, 0, attack_size);
                var attack_data_server = DataConvert.ByteToStructArray<ServerBattleMatrixData>(attack_temp_data, server_data.AttackNum11);
                BattleMatrixData[] attack_matrix = new BattleMatrixData[attack_data_server.Length];
                for (int i = 0; i < attack_data_server.Length; i++)
                {
                    BattleMatrixData matrix_data = new BattleMatrixData();
                    matrix_data.Attack = true;
                    matrix_data.SoldierID = attack_data_server[i].SoldierID3;
                    matrix_data.SoldierLevel = attack_data_server[i].SoldierLevel4;
                    matrix_data.PosX = attack_data_server[i].PosX1;
                    matrix_data.PosY = attack_data_server[i].PosY2;
                    matrix_data.Atk = attack_data_server[i].Atk5;
                    matrix_data.Def = attack_data_server[i].Def6;
                    // OriginalNum keeps the starting count so StartBattle can compute deaths as
                    // OriginalNum - Num after the fight.
                    matrix_data.OriginalNum = attack_data_server[i].Num7;
                    matrix_data.Num = attack_data_server[i].Num7;

                    // Side-wide rates become integer percentages compared against random.Next(1,
                    // 100) in AttackResult; for example 0.15 becomes 15. Every unit on one side
                    // gets the same four values.
                    matrix_data.Crit = Convert.ToInt32(server_data.AttackCrit3 * 100f);
                    matrix_data.Resistance = Convert.ToInt32(server_data.AttackResistance4 * 100f);
                    matrix_data.Accurate = Convert.ToInt32(server_data.AttackAccurate6 * 100f);
                    matrix_data.Avoid = Convert.ToInt32(server_data.AttackAvoid5 * 100f);

                    attack_matrix[i] = matrix_data;
                }

                byte[] defense_temp_data = new byte[defense_size];
                Array.Copy(battle_param, attack_size, defense_temp_data, 0, defense_size);
                var defense_data_server = DataConvert.ByteToStructArray<ServerBattleMatrixData>(defense_temp_data, server_data.DefenseNum12);
                BattleMatrixData[] defense_matrix = new BattleMatrixData[defense_data_server.Length];
                for (int i = 0; i < defense_data_server.Length; i++)
                {
                    BattleMatrixData matrix_data = new BattleMatrixData();
                    matrix_data.Attack = false;
                    matrix_data.SoldierID = defense_data_server[i].SoldierID3;
                    matrix_data.SoldierLevel = defense_data_server[i].SoldierLevel4;
                    matrix_data.PosX = defense_data_server[i].PosX1;
                    matrix_data.PosY = defense_data_server[i].PosY2;
                    matrix_data.Atk = defense_data_server[i].Atk5;
                    matrix_data.Def = defense_data_server[i].Def6;
                    matrix_data.OriginalNum = defense_data_server[i].Num7;
                    matrix_data.Num = defense_data_server[i].Num7;

                    matrix_data.Crit = Convert.ToInt32(server_data.DefenseCrit7 * 100f);
                    matrix_data.Resistance = Convert.ToInt32(server_data.DefenseResistance8 * 100f);
                    matrix_data.Accurate = Convert.ToInt32(server_data.DefenseAccurate10 * 100f);
                    matrix_data.Avoid = Convert.ToInt32(server_data.DefenseAvoid9 * 100f);

                    defense_matrix[i] = matrix_data;
                }
                // Only AttackFirst2 == 1 lets the attacker act first; any other value gives the
                // first action to the defender.
                InitialData(attack_matrix, defense_matrix, CounterList, server_data.RandomSeed1, (server_data.AttackFirst2 == 1));
            }
            else
            {
                err_code = -2;
            }
        }
        catch (Exception ex)
        {
            LogPrint(ex.Message + "--" + ex.StackTrace);
            err_code = -3;
        }
        return err_code;
	}

	/// <summary>
	/// InitialServerData or InitialData must have run first. The output is one ServerBattleRst
	/// header, followed by the attacker records and then the defender records. The header counts
	/// let a reader split the two lists.
	/// </summary>
	public byte[] StartBattle()
	{
		while (!Tick()) ;
        List<ServerBattleResultData> attack_soldier_result=new List<ServerBattleResultData>();
		// foreach over a 2D array walks row-major, so records come out in order (0,0), (0,1),
		// (0,2), (1,0), and so on; cells whose OriginalNum is not positive are left out.
		foreach (BattleMatrixData matrix in attack_data) {
			if (matrix.OriginalNum > 0) {
				int dead_num = matrix.OriginalNum - matrix.Num;
                var temp_add = new ServerBattleResultData();
                temp_add.PosX1 = matrix.PosX;
                temp_add.PosY2 = matrix.PosY;
                temp_add.DeadNum3 = dead_num;
                attack_soldier_result.Add(temp_add);
			}
		}
        List<ServerBattleResultData> defense_soldier_result = new List<ServerBattleResultData>();
		foreach (BattleMatrixData matrix in defense_data) {
			if (matrix.OriginalNum > 0) {
				int dead_num = matrix.OriginalNum - matrix.Num;
                var temp_add = new ServerBattleResultData();
                temp_add.PosX1 = matrix.PosX;
                temp_add.PosY2 = matrix.PosY;
                temp_add.DeadNum3 = dead_num;
                defense_soldier_result.Add(temp_add);
			}
		}
        ServerBattleRst battle_rst = new ServerBattleRst();
        battle_rst.BattleResult1 = this.battle_rst;
        battle_rst.AttackResultNum2 = attack_soldier_result.Count;
        battle_rst.DefenseResultNum3 = defense_soldier_result.Count;

        var battle_rst_bytes = DataConvert.StructToByte(battle_rst);        
        
        var attack_soldier_result_bytes = DataConvert.StructArrayToByte(attack_soldier_result.ToArray());
        var defense_soldier_result_bytes = DataConvert.StructArrayToByte(defense_soldier_result.ToArray());
        
        byte[] result_data = new byte[battle_rst_bytes.Length + attack_soldier_result_bytes.Length + defense_soldier_result_bytes.Length];
        Array.Copy(battle_rst_bytes, 0, result_data, 0, battle_rst_bytes.Length);
        Array.Copy(attack_soldier_result_bytes, 0, result_data, battle_rst_bytes.Length, attack_soldier_result_bytes.Length);
        Array.Copy(defense_soldier_result_bytes, 0, result_data, battle_rst_bytes.Length+attack_soldier_result_bytes.Length, defense_soldier_result_bytes.Length);
		return result_data;
	}


	/// <summary>
	/// Seeded in InitialData, so the same seed and inputs replay the same rolls and the same
	/// result.
	/// </summary>
	private BattleLogic.Random random;
	private int random_seed;
	private bool attack_first;
	/// <summary>
	/// Outcome code written to the header. IsBattleEnd sets 1 when only the attacker has soldiers
	/// left, and 2 on the round cap or when the attacker has none. Tick sets 0 when the acting
	/// side's search finds no living unit.
	/// </summary>
	private byte battle_rst;

	public List<SoldierCounterData> CounterList=new List<SoldierCounterData>();

	private int tick_num = 1;
	/// <summary>
	/// The cell that acted last on each side; position (-1,-1) makes the next search start at
	/// (0,0).
	/// </summary>
	private BattleMatrixData attack_fire_unit;
	private BattleMatrixData defense_fire_unit;

	/// <summary>
	/// Counts cells visited by one GetNextSoldierMatrix search; Tick resets it so a search gives up
	/// after all six cells.
	/// </summary>
	public  int FindNum;

	public static int AttackRound = 0;
	public static int DefenseRound = 0;

	private BattleMatrixData[,] attack_data=new BattleMatrixData[MAX_ROW,MAX_COLUMN];
	private BattleMatrixData[,] defense_data=new BattleMatrixData[MAX_ROW,MAX_COLUMN];

	/// <summary>
	/// Optional hook called once per attack with that attack's results, after the grid has been
	/// updated.
	/// </summary>
	public delegate void ShowAnimation(BattleTickData battle_tick_data);
	public ShowAnimation ShowAnimationCallBack;

	/// <summary>
	/// Units whose PosX or PosY fall outside the grid are dropped without error. Two units with the
	/// same position leave only the later one. The grid then holds the passed objects themselves,
	/// so the simulation changes their Num and Hurt.
	/// </summary>
	public void InitialData(BattleMatrixData[] AttackMatrix,BattleMatrixData[] DefenseMatrix,List<SoldierCounterData> CounterData,int RandomSeed,bool AttackFirst)
	{
		CounterList = CounterData;
		tick_num = 1;
		AttackRound = 0;
		DefenseRound = 0;
		//初始化-----------------------
		MemSetMatrixData (ref attack_data, true);
		MemSetMatrixData (ref defense_data, false);
		random = new BattleLogic.Random (RandomSeed);
		attack_first = AttackFirst;
		attack_fire_unit = new BattleMatrixData ();
		attack_fire_unit.PosX = -1;
		attack_fire_unit.PosY = -1;
		defense_fire_unit = new BattleMatrixData ();
		defense_fire_unit.PosX = -1;
		defense_fire_unit.PosY = -1;
		for(int i=0;i<AttackMatrix.Length;i++)
		{
			if (AttackMatrix [i].PosX >= 0 && AttackMatrix [i].PosX < MAX_ROW && AttackMatrix [i].PosY >= 0 && AttackMatrix [i].PosY < MAX_COLUMN) {
				attack_data [AttackMatrix [i].PosX, AttackMatrix [i].PosY] = AttackMatrix [i];
			}
		}
		for(int i=0;i<DefenseMatrix.Length;i++)
		{
			if (DefenseMatrix [i].PosX >= 0 && DefenseMatrix [i].PosX < MAX_ROW && DefenseMatrix [i].PosY >= 0 && DefenseMatrix [i].PosY < MAX_COLUMN) {
				defense_data [DefenseMatrix [i].PosX, DefenseMatrix [i].PosY] = DefenseMatrix [i];
			}
		}
	}

	/// <summary>
	/// Fills every cell with a new unit that carries its own coordinates and side flag, with Hurt 0
	/// and no finished attack.
	/// </summary>
	private void MemSetMatrixData(ref BattleMatrixData[,] matrix,bool attack)
	{
		for (int i = 0; i < MAX_ROW; i++) {
			for (int j = 0; j < MAX_COLUMN; j++) {
				matrix [i, j] = new BattleMatrixData ();
				matrix [i, j].PosX = i;
				matrix [i, j].PosY = j;
				matrix [i, j].Attack = attack;
				matrix [i, j].Hurt = 0;
				matrix [i, j].FinishAtk = false;
			}
		}
	}

	/// <summary>
	/// Returns true once the battle is over. The side with fewer completed rounds acts. On a tie
	/// attack_first decides, and it flips after every action. For example, with both rounds at 0
	/// and attack_first true, the attacker acts; if its round is not yet complete, the rounds are
	/// still equal and the defender acts next.
	/// </summary>
	public bool Tick()
	{
		bool end = false;
		if (IsBattleEnd ()) {
			return true;
		}
		bool attack_low_hp = true;
		if (AttackRound > DefenseRound) {
			attack_low_hp = false;
		} else if (AttackRound < DefenseRound) {
			attack_low_hp = true;
		} else {
			attack_low_hp=attack_first;
		}
		if (attack_low_hp) {
			FindNum = 0;
			// The search continues from the cell after the unit that acted last, wrapping from
			// (1,2) back to (0,0).
			attack_fire_unit = GetNextSoldierMatrix (attack_fire_unit, attack_data);
			if (attack_fire_unit == null) {
				battle_rst = 0;
				return true;
			}
			// An unrecognised SoldierID makes no attack, but the unit is still marked as having
			// acted.
			switch (attack_fire_unit.SoldierID) {
			case (int)SoldierType.SWORDSMAN:
				SwordsManAttack (attack_fire_unit, ref defense_data);
				break;
			case (int)SoldierType.ARCHER:
				ArcherAttack (attack_fire_unit, ref defense_data);
				break;
			case (int)SoldierType.CAVALRY:
				CavalryAttack (attack_fire_unit, ref defense_data);
				break;
			case (int)SoldierType.CATAPULT:
				CatapultAttack (attack_fire_unit, ref defense_data);
				break;
			default:
				break;
			}
			// Both round checks run after every action, because deaths on the other side set Num
			// to 0. That can complete its round without any action of its own.
			SetMatrixFinishAtk (attack_fire_unit);
			CheckAttackRound();
			CheckDefenseRound ();
			attack_first = false;
		} else {
			FindNum = 0;
			defense_fire_unit=GetNextSoldierMatrix(defense_fire_unit,defense_data);
			if (defense_fire_unit == null) {
				battle_rst = 0;
				return true;
			}
			switch (defense_fire_unit.SoldierID) {
			case (int)SoldierType.SWORDSMAN:
				SwordsManAttack (defense_fire_unit, ref attack_data);
				break;
			case (int)SoldierType.ARCHER:
				ArcherAttack (defense_fire_unit, ref attack_data);
				break;
			case (int)SoldierType.CAVALRY:
				CavalryAttack (defense_fire_unit, ref attack_data);
				break;
			case (int)SoldierType.CATAPULT:
				CatapultAttack (defense_fire_unit, ref attack_data);
				break;
			default:
				break;
			}
			SetMatrixFinishAtk (defense_fire_unit);
			CheckDefenseRound ();
			CheckAttackRound();
			attack_first = true;
		}

		tick_num++;
		return end;
	}
	/// <summary>
	/// Picks the grid by the unit's Attack flag and marks the cell at its coordinates.
	/// </summary>
	private void SetMatrixFinishAtk(BattleMatrixData matrix_data)
	{
		if (matrix_data.Attack) {
			attack_data [matrix_data.PosX, matrix_data.PosY].FinishAtk = true;
		}
		else {
			defense_data [matrix_data.PosX, matrix_data.PosY].FinishAtk = true;
		}
	}

	/// <summary>
	/// Round cap first, then head counts. Only positive Num values are summed. If both sides are at
	/// zero, the result is 2, because 1 requires the attacker to have soldiers left.
	/// </summary>
	private bool IsBattleEnd()
	{
		bool over = false;
		if ((AttackRound + DefenseRound) / 2 + 1 > max_tick) {
			battle_rst=2;
			over = true;
			return over;
		}
		int attack_sum_num = 0;
		foreach (BattleMatrixData matrix in attack_data) {
			if (matrix != null && matrix.Num > 0) {
				attack_sum_num += matrix.Num;
			}
		}
		int defense_sum_num = 0;
		foreach (BattleMatrixData matrix in defense_data) {
			if (matrix != null && matrix.Num > 0) {
				defense_sum_num += matrix.Num;
			}
		}
		if (attack_sum_num == 0 || defense_sum_num == 0) {
			over = true;
			battle_rst = (byte)(attack_sum_num > 0 ? 1 : 2);
		}
		return over;
	}

	/// <summary>
	/// Steps to the next cell: the next column in the same row, else column 0 of the next row, else
	/// back to (0,0). A sentinel position of -1 starts at (0,0). Cells with Num 0 are skipped by
	/// recursion. Starting from the sentinel, calls 1 through 6 check (0,0) through (1,2), and call
	/// 7 returns null. The walk does not look at FinishAtk.
	/// </summary>
	private BattleMatrixData GetNextSoldierMatrix(BattleMatrixData now_matrix,BattleMatrixData[,] matrix_data)
	{
		FindNum++;
		if (FindNum > 6) {
			return null;
		}
		int x = 0, y = 0;
		BattleMatrixData temp_matrix = null;
		if (now_matrix.PosX >= 0 && now_matrix.PosY >= 0) {
			
			if (now_matrix.PosY < (MAX_COLUMN - 1)) {
				x = now_matrix.PosX;
				y = now_matrix.PosY + 1;
			} else if (now_matrix.PosX < (MAX_ROW - 1)) {
				x = now_matrix.PosX + 1;
				y = 0;
			}
		}
		// A null cell is replaced by a temporary unit holding the coordinates, so the walk can
		// carry on from it.
		if (matrix_data [x, y] != null) {
			temp_matrix = matrix_data [x, y];
		} else {
			temp_matrix = new BattleMatrixData ();
			temp_matrix.PosX = x;
			temp_matrix.PosY = y;
		}
		if (temp_matrix.Num == 0) {
			return GetNextSoldierMatrix (temp_matrix, matrix_data);
		}
		return temp_matrix;
	}

	/// <summary>
	/// A round ends when every cell with a non-zero Num has acted. Empty and dead cells never hold
	/// a round back. Once the round ends, the counter rises and all flags clear for the next round.
	/// </summary>
	public void CheckAttackRound()
	{
		bool finish = true;
		foreach (BattleMatrixData matrix in attack_data) {
			if (matrix.Num != 0&&matrix.FinishAtk==false) {
				finish = false;
			}
		}
		if (finish) {
			AttackRound++;
			for (int i = 0; i < BattleLogicManager.MAX_ROW; i++) {
				for (int j = 0; j < BattleLogicManager.MAX_COLUMN; j++) {
					attack_data [i, j].FinishAtk = false;
				}
			}
		}
	}

	/// <summary>
	/// Same rule as CheckAttackRound, applied to the defender grid and DefenseRound.
	/// </summary>
	public void CheckDefenseRound()
	{
		bool finish = true;
		foreach (BattleMatrixData matrix in defense_data) {
			if (matrix.Num != 0&&matrix.FinishAtk==false) {
				finish = false;
			}
		}
		if (finish) {
			DefenseRound++;
			for (int i = 0; i < BattleLogicManager.MAX_ROW; i++) {
				for (int j = 0; j < BattleLogicManager.MAX_COLUMN; j++) {
					defense_data [i, j].FinishAtk = false;
				}
			}
		}
	}
	/// <summary>
	/// Single target. The first living unit in the attacker's own column, scanning from row 0, is
	/// chosen. If that column is empty, the first living unit of the other columns, scanned left to
	/// right, is chosen. With no living defender the list stays empty and no damage is dealt.
	/// </summary>
	private void SwordsManAttack(BattleMatrixData attack_matrix,ref BattleMatrixData[,] matrix_data)
	{
		List<BattleMatrixData> temp_defend_matrix = new List<BattleMatrixData> ();

		int begin_index = attack_matrix.PosY;
		for (int i = 0; i < BattleLogicManager.MAX_ROW && temp_defend_matrix.Count == 0; i++) {
			if (matrix_data [i, begin_index].Num > 0) {
				temp_defend_matrix.Add (matrix_data [i, begin_index]);
				break;
			}
		}
		for (int j = 0; j < BattleLogicManager.MAX_COLUMN && temp_defend_matrix.Count == 0; j++) {
			if (j != attack_matrix.PosY) {
				for (int i = 0; i < BattleLogicManager.MAX_ROW && temp_defend_matrix.Count == 0; i++) {
					if (matrix_data [i, j].Num > 0) {
						temp_defend_matrix.Add (matrix_data [i, j]);
						break;
					}
				}
			}
		}
		BattleTickData battle_result=AttackResult(attack_matrix,temp_defend_matrix);
		// AttackResult has already copied the values into result records, so clearing the list
		// does not affect battle_result.
		temp_defend_matrix.Clear();
		RefreshMatrixData (battle_result, ref matrix_data);

		if (ShowAnimationCallBack != null) {
			ShowAnimationCallBack (battle_result);
		}
	}

	/// <summary>
	/// Hits up to one unit per column, the lowest-row living unit in each, so up to three targets.
	/// </summary>
	private void ArcherAttack(BattleMatrixData attack_matrix,ref BattleMatrixData[,] matrix_data)
	{
		List<BattleMatrixData> temp_defend_matrix = new List<BattleMatrixData> ();
		for (int j = 0; j < BattleLogicManager.MAX_COLUMN; j++) {
			for (int i = 0; i < BattleLogicManager.MAX_ROW; i++) {
				if (matrix_data [i, j].Num > 0) {
					temp_defend_matrix.Add (matrix_data [i, j]);
					break;
				}
			}
		}
		BattleTickData battle_result = AttackResult (attack_matrix, temp_defend_matrix);
		RefreshMatrixData (battle_result, ref matrix_data);

		if (ShowAnimationCallBack != null) {
			ShowAnimationCallBack (battle_result);
		}
	}

	/// <summary>
	/// Hits every living unit in its own column, up to two. If that column is empty, it hits every
	/// living unit of the first column, left to right, that has any.
	/// </summary>
	private void CavalryAttack(BattleMatrixData attack_matrix,ref BattleMatrixData[,] matrix_data)
	{
		List<BattleMatrixData> temp_defend_matrix = new List<BattleMatrixData> ();
		int begin_index = attack_matrix.PosY;
		for (int i = 0; i < BattleLogicManager.MAX_ROW; i++) {
			if (matrix_data [i, begin_index].Num > 0) {
				temp_defend_matrix.Add (matrix_data [i, begin_index]);
			}
		}
		if (temp_defend_matrix.Count == 0) {
			for (int j = 0; j < BattleLogicManager.MAX_COLUMN; j++) {
				if (temp_defend_matrix.Count > 0) {
					break;
				}
				for (int i = 0; i < BattleLogicManager.MAX_ROW; i++) {
					if (matrix_data [i, j].Num > 0) {
						temp_defend_matrix.Add (matrix_data [i, j]);
					}
				}
			}
		}
		BattleTickData battle_result = AttackResult (attack_matrix, temp_defend_matrix);
		RefreshMatrixData (battle_result, ref matrix_data);
		if (ShowAnimationCallBack != null) {
			ShowAnimationCallBack (battle_result);
		}
	}

	/// <summary>
	/// Hits every living unit on the opposing grid.
	/// </summary>
	private void CatapultAttack(BattleMatrixData attack_matrix,ref BattleMatrixData[,] matrix_data)
	{
		List<BattleMatrixData> temp_defend_matrix = new List<BattleMatrixData> ();
	
		for (int j = 0; j < BattleLogicManager.MAX_COLUMN; j++) {
			for (int i = 0; i < BattleLogicManager.MAX_ROW; i++) {
				if (matrix_data [i, j].Num > 0) {
					temp_defend_matrix.Add (matrix_data [i, j]);
				}
			}
		}
		BattleTickData battle_result = AttackResult (attack_matrix, temp_defend_matrix);
		RefreshMatrixData (battle_result, ref matrix_data);
		if (ShowAnimationCallBack != null) {
			ShowAnimationCallBack (battle_result);
		}
	}

	/// <summary>
	/// Builds one result per target; the local battle_rst here is that per-target record, not the
	/// outcome field.
	/// </summary>
	private BattleTickData AttackResult(BattleMatrixData attacker,List<BattleMatrixData> defender_list)
	{
		BattleTickData battle_result = new BattleTickData ();
		List<BattleResultData> result_list = new List<BattleResultData> ();
		for (int i = 0; i < defender_list.Count; i++) {
			BattleMatrixData defender = defender_list [i];
			BattleResultData battle_rst = new BattleResultData ();
			battle_rst.Attack = defender.Attack;
			battle_rst.SoldierID = defender.SoldierID;
			battle_rst.PosX = defender.PosX;
			battle_rst.PosY = defender.PosY;
			battle_rst.SoldierLevel = defender.SoldierLevel;
			// Hit threshold: with Accurate 10 and Avoid 30, acc_avoid is 80, so a roll of at most
			// 80 hits.
			int acc_avoid = attacker.Accurate - defender.Avoid+100;
			if (random.Next (1, 100) <= acc_avoid) {
				battle_rst.Miss = false;
				// Crit chance is Crit minus Resistance, floored at 0, so a higher Resistance never
				// makes crits impossible below zero.
				int crit_resitance = attacker.Crit - defender.Resistance;
				crit_resitance = crit_resitance < 0 ? 0 : crit_resitance;
				float atk = attacker.Atk * attacker.Num;
				atk *= GetCounterRate (attacker.SoldierID, defender.SoldierID);
				if (random.Next (1, 100) <= crit_resitance) {
					atk *= 2;
					battle_rst.Crit = true;
				} else {
					battle_rst.Crit = false;
				}
				// Hurt is the rounded-up damage of this hit, before any earlier leftover damage is
				// added.
				battle_rst.Hurt=(int)Math.Ceiling(atk);
				atk += defender.Hurt;
				float defense = defender.Def;
				// Leftover damage carries between hits. With Atk 5 and Num 10 the base is 50; a
				// rate of 1.2 makes 60; an earlier Hurt of 7 makes 67. With Def 20 that kills 3
				// and leaves Hurt 7.
				int num = (int)Math.Floor (atk / defense);
				defender.Hurt =atk-(num * defense);
				// Kills are capped at the target's living count; the grid's Num is only changed
				// later, by RefreshMatrixData.
				num = num > defender.Num ? defender.Num : num;
				battle_rst.Num = defender.Num - num;
				battle_rst.LastHurt = defender.Hurt;
			} else {
				battle_rst.Miss = true;
				battle_rst.Crit = false;
				battle_rst.Hurt = 0;
				battle_rst.Num = defender.Num;
				battle_rst.LastHurt = defender.Hurt;
			}
			result_list.Add (battle_rst);
		}
		battle_result.AttackData = attacker;
		battle_result.DefenseData = result_list.ToArray();
		return battle_result;
	}

	/// <summary>
	/// Writes surviving counts and leftover damage back into the targeted grid by coordinates. This
	/// must happen before the next Tick so that IsBattleEnd and the round checks see the deaths.
	/// </summary>
	private void RefreshMatrixData(BattleTickData battle_result,ref BattleMatrixData[,] matrix_data)
	{
		for (int i = 0; i < battle_result.DefenseData.Length; i++) {
			BattleResultData result=battle_result.DefenseData [i];
			matrix_data [result.PosX, result.PosY].Num = result.Num;
			matrix_data [result.PosX, result.PosY].Hurt = result.LastHurt;
		}
	}

	/// <summary>
	/// The first matching (attacker, defender) entry wins, and 1 means no change. For example, an
	/// entry of (archer, cavalry, 1.5) makes an archer's hits on cavalry deal 1.5 times damage.
	/// </summary>
	public float GetCounterRate(int attacker,int defender)
	{
		float rate = 1;
		for (int i = 0; i < CounterList.Count; i++) {
            var counter_data = CounterList[i];
			if (counter_data.SoldierID1 == attacker && counter_data.CounterSoldierID2 == defender) {				
				rate = counter_data.CounterRate3;
				break;
			}
		}
		return rate;
	}

	/// <summary>
	/// Each argument's ToString is followed by three tabs, including after the last one; a null
	/// argument throws.
	/// </summary>
	public static void LogPrint(params object[] objs)
	{
		String output_str = String.Empty;
		for (int i = 0; i < objs.Length; i++) {
			output_str=output_str+objs [i].ToString () + "\t\t\t";
		}
		Console.WriteLine (output_str);
	}
}
