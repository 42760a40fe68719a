//军团副本关卡 (GuildInstanceInfo表)
public struct GuildInstanceInfo
{
	public uint Dev;	// 通关获得的军团发展度
}
