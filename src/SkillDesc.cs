/// <summary>
/// A skill's description: what a skill row shows for it. Desc is a format string whose {0} is the
/// effect in percent.
/// </summary>
public struct SkillDesc
{
	public uint		SkillID;
	public string	IconName;
	public string	Name;
	public string	Desc;
}
