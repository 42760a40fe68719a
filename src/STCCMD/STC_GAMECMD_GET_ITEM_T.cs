namespace STCCMD
{
    // 102422: 战报道具(总包)
    // 需要 hero_id;item_num;item_id;item_num2;item_id2;... 组合
    // 当返回 RST_OK 时表示有此东东
    struct STC_GAMECMD_GET_ITEM_T
    {
        /// <summary>
        /// Result code, checked against enum_rst. Only RST_OK means the item is there.
        /// </summary>
        public int nRst1;
        public enum enum_rst
        {
            RST_OK = 0,
            RST_DB_ERR = -200,
            RST_SQL_ERR = -201,
        }
        /// <summary>
        /// Count of entries that follow in the reply. Read it only when nRst1 is RST_OK.
        /// </summary>
        public int nNum2;
    }
}
