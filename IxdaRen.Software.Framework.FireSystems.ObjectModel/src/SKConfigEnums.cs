namespace IxdaRen.Software.Framework.FireSystems.ObjectModel
{
    public enum DialingFormat:int
    {
        SKSS_USFORMAT=0,
        SKSS_EUFORMAT=1
    }

    /// <summary>
    /// Several names share one value (35, 33, 34), so converting a number back to a name may return
    /// either alias.
    /// </summary>
    public enum ModuleModels:int
    {
        SKSS_5235=0,
        SKSS_5217 = 50,
        SKSS_5280 = 51,
        SKSS_5824=10,
        /// <summary>
        /// 1000 character internal annunciator (for the SK-5204/8/16 panels) 
        /// or 1000-character Remote Annunciator (for the HRA200)
        /// </summary>
        SKSS_RA1K = 35,
        SKSS_RA100 = 41, 
        /// <summary>
        /// Same value as SKSS_RA1K; a switch cannot have case labels for both.
        /// </summary>
        SKSS_INTFA=35,
        SKSS_5865=37,
        /// <summary>
        /// 1000 character internal annunciator (for the Silent Lites)
        /// </summary>
        SKSS_INTSLC=33,
        SKSS_5815 = 33,
        SKSS_5880 = 36,
        SKSS_RPS1K=34,
        SKSS_5496 = 42,
        SKSS_VIP50 = 70,
        SKSS_VIPVCM = 72,
        SKSS_VIPRM = 73,
        SKSS_INTSUPPLY=34
    }

    public enum PanelModels:int
    {
        SK5208=0,
        SK5700=1,
        SK5808=2,
        SK5820=3,
        IFP50=4,
        IFP100=5,
        IFP1000=6,
        IFP2000=7,
        SCSS700=8,
    }

    public enum UserTypes:int
    {
        SKSS_UNUSED=0,
        SKSS_INSTALLER=1,
        SKSS_OPERATOR=2
    }
}
