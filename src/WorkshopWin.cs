// 工坊: the workshop's window (BuildingWin)
public class WorkshopWin : BuildingWin
{
}
