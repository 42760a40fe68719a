/// <summary>
/// A batch waiting for the barracks: one record of the training list reply (GET_TRAIN_ARMY_TE).
/// </summary>
public struct WaitTrainUnit
{
	public uint nQueueID1;			// 队列ID
	public uint nExcelID2;			// 兵种ID
	public uint nLevel3;			// 兵种等级
	public uint nNum4;				// 数量
}
