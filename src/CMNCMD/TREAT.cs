namespace CMNCMD
{
    // 治疗方式: the value is the heal request's bUseDiamond
    public enum TREAT
    {
        TREAT_GOLD = 0,
        TREAT_DIAMOND = 1,
    }
}
