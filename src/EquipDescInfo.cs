/// <summary>
/// One row of the equipment description table (EquipDesc).
/// </summary>
public struct EquipDescInfo
{
	public string IconName;
}
