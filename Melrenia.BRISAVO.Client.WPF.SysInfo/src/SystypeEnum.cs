namespace Melrenia.BRISAVO.Client.WPF.SysInfo
{
    /// <summary>
    /// The edition a program of the product was built and installed as; every name that the
    /// programs test against.
    /// </summary>
    public enum SystypeEnum
    {
        Normal,
        Client,
        NTShell,
        DESKTOP,
        Baidu,
        SEM,
        SDT,
        JSS,
        HYB,
        DYB,
        DYBHYB,
        XP,
        Computer,
        ESem,
        Yunmei,
        WebsiteServices,
        SEM_S,
        SMT,
        SDTade,
        SAAS,
        MELRENIA,
        ESSE_MEDIA,
        Electronic,
        Fish,
        guest
    }
}
