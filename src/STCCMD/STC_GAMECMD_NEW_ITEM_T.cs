namespace STCCMD
{
    //
    // 新道具
    // 提示有新道具来了
    //
    struct  STC_GAMECMD_NEW_ITEM_T
    {
        /// <summary>
        /// Count only. The items themselves are fetched separately.
        /// </summary>
        public int nNum1;  // 新道具的数量
    }
}
