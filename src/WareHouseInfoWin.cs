// 仓库: the warehouse's window (BuildingWin)
public class WareHouseInfoWin : BuildingWin
{
}
