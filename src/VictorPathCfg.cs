//征服之路设定 (VictorPathCfg表)
public struct VictorPathCfg
{
	public uint AddNum;	// 重置后的挑战次数
}
