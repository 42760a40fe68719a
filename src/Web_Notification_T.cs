/// <summary>
/// A web notice as MailDetailPanel shows it: its date, title and content.
/// </summary>
public struct Web_Notification_T
{
	public uint		nTime3;			// 时间
	public byte[]	pszTitle5;		// 标题
	public byte[]	pszContent7;	// 内容
}
