// 城堡: the castle's window (BuildingWin)
public class CastleInfoWin : BuildingWin
{
}
