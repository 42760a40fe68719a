/// <summary>
/// A web notice as the get-notification reply gives it and MailDetailPanel shows it: its date,
/// title and content, each text counted by the length before it.
/// </summary>
public struct Web_Notification_T
{
	public uint		nNotificationID1;	// 公告ID
	public uint		nFlag2;				// 标志
	public uint		nTime3;				// 时间
	public int		nTitleLen4;			// 标题长度
	public byte[]	pszTitle5;			// 标题
	public int		nContentLen6;		// 内容长度
	public byte[]	pszContent7;		// 内容
}
