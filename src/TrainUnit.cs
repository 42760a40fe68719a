/// <summary>
/// A batch in training: one record of the training list reply (GET_TRAIN_ARMY_TE). nLeftTime5
/// is stored as an absolute end time (DataConvert.DateTimeToInt scale) once received.
/// </summary>
public struct TrainUnit
{
	public ulong nEventID1;			// 事件ID
	public uint nExcelID2;			// 兵种ID
	public uint nLevel3;			// 兵种等级
	public uint nNum4;				// 数量
	public uint nLeftTime5;			// 剩余时间
	public uint nTotalTime6;		// 总时间
}
