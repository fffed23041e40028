/*
 * Adds to AbstractModule a Wiring code that subclasses must override, and a WiringOptions list
 * that AbstractPanel.PopulateListWithEnum builds from WiringStyle on every read.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace IxdaRen.Software.Framework.FireSystems.ObjectModel
{
    public abstract class AbstractPowerSupply : AbstractModule
    {
        #region P R O P E R T I E S
        [XmlIgnore]
        public virtual System.Int32 Wiring
        {
            get { throw new NotImplementedException("Property 'Wiring' not implemented on " + this.GetType().ToString()); }
            set { throw new NotImplementedException("Property 'Wiring' not implemented on " + this.GetType().ToString()); }
        }
        public virtual List<KeyValuePair<System.String, System.Int32>> WiringOptions
        {
            get
            {
                return AbstractPanel.PopulateListWithEnum(typeof(WiringStyle));
            }
        }
        #endregion

        #region E N U M S
        public enum WiringStyle
        {
            /// <summary>
            /// SKSS_CLASSA is 1 and SKSS_CLASSB 0 here, the reverse of
            /// AbstractZone.ZoneClassesEnum, so the two cannot be converted by value.
            /// </summary>
            SKSS_CLASSA = 1,
            SKSS_CLASSB = 0
        }
        #endregion 
    }
}
