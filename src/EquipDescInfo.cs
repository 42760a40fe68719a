/// <summary>
/// A row of the equipment description table (Resources/MB/EquipDesc.txt).
/// </summary>
public struct EquipDescInfo
{
	public string IconName;
}
