// 配置表ID: excel ids of buildings used as plain ints
public static class EXCEL_ID
{
    public const int RES_MINT = 200;   // 铜钱地
}
