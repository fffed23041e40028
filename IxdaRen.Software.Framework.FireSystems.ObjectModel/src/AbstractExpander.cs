using System.Xml.Serialization;


namespace IxdaRen.Software.Framework.FireSystems.ObjectModel
{

    /// <summary>
    ///  Represents an Expanders, such as the MS-2, MS-4, SNA
    /// </summary>
    public abstract class AbstractExpander : AbstractModule
    {
		/// <summary>
		/// The numeric value of each member is what WiringOptions hands out, so reordering these
		/// changes stored selections.
		/// </summary>
		public enum WiringStyle
		{
			TORVIBEX_CLASSB,
			TORVIBEX_CLASSA
		} 

        /// <value>The wiring options.</value>
        public virtual System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<string, int>> WiringOptions
		{
            get
            {
                // A new list is built on every read, so changes made to the returned list are not
                // kept.
                return AbstractPanel.PopulateListWithEnum(typeof(WiringStyle));
            }
		}

        /// <value>The wiring style, a WiringOptions value.</value>
        public virtual int Wiring { get; set; }

        protected AbstractExpander()
        {
        }
    }
}
