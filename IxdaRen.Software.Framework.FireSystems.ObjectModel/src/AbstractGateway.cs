/*
 * Holds the serial-line and modem settings that a gateway module offers. Each nested enum lists
 * the choices for one setting, and a matching property turns that enum into name/value pairs by
 * calling AbstractPanel.PopulateListWithEnum. The option properties are marked XmlIgnore, so
 * serialized XML carries only the stored settings. The stored settings include the int fields
 * inherited from AbstractModule and the answer and modem fields declared here.
 */
using System.Collections.Generic;
using System.Xml.Serialization;


namespace IxdaRen.Software.Framework.FireSystems.ObjectModel
{
    /// <summary>
    /// Represents any TCPIP Gateway, such as a TCPIP Gateway built into a Panel, or a TCPIP Gateway Module such as the 
    /// MOREX 730 or HCI Entegra
    /// </summary>
    public abstract class AbstractGateway : AbstractModule
    {

		public enum BaudOptionsEnum
		{
			/// <summary>
			/// The numeric values are positions 0 to 12, not the rates themselves, so TORVIBEX_9600
			/// carries 11 and TORVIBEX_19200 carries 12.
			/// </summary>
			TORVIBEX_75 = 0,

			TORVIBEX_110 = 1,

			TORVIBEX_134PT5 = 2,

			TORVIBEX_150 = 3,

			TORVIBEX_300 = 4,

			TORVIBEX_600 = 5,

			TORVIBEX_1200 = 6,

			TORVIBEX_1800 = 7,

			TORVIBEX_2000 = 8,

			TORVIBEX_2400 = 9,

			TORVIBEX_4800 = 10,

			TORVIBEX_9600 = 11,

			TORVIBEX_19200 = 12
		} 
        

        /// <summary>
        /// The getter calls PopulateListWithEnum on every read instead of caching the list, and
        /// XmlIgnore keeps this derived list out of serialization.
        /// </summary>
        [XmlIgnore]
		public virtual List<KeyValuePair<string, int>> BaudRateOptions
		{
            get
            {
                return AbstractPanel.PopulateListWithEnum(typeof(BaudOptionsEnum));
            }
		} 

        public enum DataBitsOptionsEnum
		{
			/// <summary>
			/// These are also positions rather than bit counts, so eight data bits is the value 3.
			/// </summary>
			TORVIBEX_5 = 0,
			TORVIBEX_6 = 1,
			TORVIBEX_7 = 2,
			TORVIBEX_8 = 3
		} 
        

        [XmlIgnore]
		public virtual List<KeyValuePair<string, int>> DataBitsOptions
		{
            get
            {
                return AbstractPanel.PopulateListWithEnum(typeof(DataBitsOptionsEnum));
            }
		} 

        /// <summary>
        /// The stored StopBits value is this index, not the bit count, so 1 means TORVIBEX_1 and 0
        /// means TORVIBEX_0PT5.
        /// </summary>
        public enum StopBitsOptionsEnum
		{
			TORVIBEX_0PT5 = 0,

			TORVIBEX_1 = 1,

			TORVIBEX_2 = 2
		} 

        [XmlIgnore]
		public virtual List<KeyValuePair<string, int>> StopBitsOptions
		{
            get
            {
                return AbstractPanel.PopulateListWithEnum(typeof(StopBitsOptionsEnum));
            }
		} 

        public enum ParityOptionsEnum
		{
			TORVIBEX_NONE = 0,

			TORVIBEX_EVEN = 1,

			TORVIBEX_ODD = 2
		} 
        

        [XmlIgnore]
		public virtual List<KeyValuePair<string, int>> ParityOptions
		{
            get
            {
                return AbstractPanel.PopulateListWithEnum(typeof(ParityOptionsEnum));
            }
		} 

		public enum PortTypeOptionsEnum
		{
			/// <summary>
			/// Serial is 1 and parallel is 0, the reverse of their declared order, so an int left
			/// at its default of 0 selects the parallel port.
			/// </summary>
			TORVIBEX_SERIALPORT = 1,
			TORVIBEX_PARALLELPORT = 0
		} 
        
        [XmlIgnore]
		public virtual List<KeyValuePair<string, int>> PortTypeOptions
		{
            get
            {
                return AbstractPanel.PopulateListWithEnum(typeof(PortTypeOptionsEnum));
            }
		} 

        public virtual int AnswerRings { get; set; }

        public virtual string ModemInitString { get; set; }

        public virtual int AnswerBypassMode { get; set; }

        protected AbstractGateway()
        {
        }
    }
}
