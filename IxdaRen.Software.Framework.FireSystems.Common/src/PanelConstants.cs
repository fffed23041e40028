namespace IxdaRen.Software.Framework.FireSystems.Common
{
    /// <summary>
    /// Byte positions of the association blocks in a legacy SK5208 file.
    /// </summary>
    public static class PanelConstants
    {
        /// <summary>One byte per association in the 15-byte NAC block; bit n is NAC n.</summary>
        public enum NAC
        {
            Silence,
            Fire,
            Prealarm,
            Auxiliary,
            Waterflow,
            Supervisory,
            Trouble,
            Direct,
            FireDrill,
            EOLResistor,
            TatACross,
            TatAController,
            TatBCross,
            TatBController
        }

        /// <summary>One byte per association in the 14-byte relay block; bit n is relay n.</summary>
        public enum Relay
        {
            Silence,
            Fire,
            Prealarm,
            Auxiliary,
            Waterflow,
            Supervisory,
            Trouble,
            FireDrill,
            TatACross,
            TatAController,
            TatBCross,
            TatBController,
            Dialer
        }
    }
}
