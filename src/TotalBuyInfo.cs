// 累计充值 (Resources/MB/TotalBuy.txt)
public struct TotalBuyInfo
{
    /// <summary>
    /// The diamond and gem totals of one TotalBuy.txt entry.
    /// </summary>
    public uint TotalDiamond;
    public uint TotalGems;
}
