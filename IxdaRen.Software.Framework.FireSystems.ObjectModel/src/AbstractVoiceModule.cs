/*
 * Adds to AbstractModule an output-voltage option list, built from the nested OutputVoltageEnum on
 * each read.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace IxdaRen.Software.Framework.FireSystems.ObjectModel
{
    public abstract class AbstractVoiceModule : AbstractModule
    {
        #region P R O P E R T I E S
        [XmlIgnore]
        public virtual List<KeyValuePair<System.String, System.Int32>> LstOutputVoltageOptions
        {
            get
            {
                return AbstractPanel.PopulateListWithEnum(typeof(OutputVoltageEnum));
            }
        }
        #endregion
        #region E N U M S
        /// <summary>
        /// Two members, 0 and 1, so default(OutputVoltageEnum) is SKSS_24RMS.
        /// </summary>
        public enum OutputVoltageEnum
        {
            SKSS_24RMS = 0,
            SKSS_70RMS = 1
        }
        #endregion
    }
}
