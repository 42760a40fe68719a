/// <summary>
/// The daily quest rules (table DailyQuestDesc): accepts per day, the diamonds a reset costs and
/// the diamonds per star an instant finish costs.
/// </summary>
public struct DailyQuestDescInfo
{
	public uint DailyQuestNumPerDay;
	public uint ResetDailyQuestCost;
	public int FinishDailyQuestCost;
}
