/*
 * Adds to AbstractModule a ZoneRange code that subclasses must override, and a ZoneRangeOptions
 * list built from ZoneRangeOptionsEnum on each read.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace IxdaRen.Software.Framework.FireSystems.ObjectModel
{
    public abstract class AbstractStatusDisplay : AbstractModule
    {
        #region P R O P E R T I E S
        [XmlIgnore]
        public virtual List<KeyValuePair<System.String, System.Int32>> ZoneRangeOptions
        {
            get
            {
                return AbstractPanel.PopulateListWithEnum(typeof(ZoneRangeOptionsEnum));
            }
        }
        [XmlIgnore]
        public virtual System.Int32 ZoneRange
        {
            get { throw new NotImplementedException("Property 'ZoneRange' not implemented on " + this.GetType().ToString()); }
            set { throw new NotImplementedException("Property 'ZoneRange' not implemented on " + this.GetType().ToString()); }
        }
        #endregion

        #region E N U M S
        /// <summary>
        /// Values start at 1, so 0 names no member and default(ZoneRangeOptionsEnum) is an unnamed
        /// value.
        /// </summary>
        public enum ZoneRangeOptionsEnum
        {
            SKSS_ZONE1TO10 = 1,
            SKSS_ZONE11TO20 = 2,
            SKSS_ZONE21TO30 = 3,
            SKSS_SYSTEM = 4
        }
        #endregion
    }
}
