/// <summary>
/// One row of the soldier description table (SoldierDesc), by soldier type and level.
/// </summary>
public struct SoldierDescInfo
{
	public string Desc;
}
