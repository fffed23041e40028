/*
 * Describes one system mapping: key values naming a mapping, zone, group and effect, then one
 * AbstractMappingProperty slot per named condition, each holding settings such as enabled,
 * latching and cadence. Every member is virtual and marked XmlIgnore, so an instance of this base
 * class serializes with none of its values. Nothing here creates the property objects, so they all
 * start null.
 */
#region Directives
using Microsoft.Practices.EnterpriseLibrary.Validation;
using Microsoft.Practices.EnterpriseLibrary.Validation.Validators;
using IxdaRen.Software.Framework.FireSystems.ObjectModel.Resources;
using System.Xml.Serialization;
#endregion

namespace IxdaRen.Software.Framework.FireSystems.ObjectModel
{
    #region SystemMapping
    public class SystemMapping 
    {
        #region Public Properties
        //Keys
        [XmlIgnore]
        public virtual int MappingID { get; set; }
        /// <summary>
        /// MappingID above is an int, whereas Mapping.MappingID is a Guid, so the two cannot be
        /// compared directly; ZoneUIName and GroupUIName are strings kept beside the int keys.
        /// </summary>
        [XmlIgnore]
        public virtual string ZoneUIName { get; set; }
        [XmlIgnore]
        public virtual int GroupPID { get; set; }
        [XmlIgnore]
        public virtual int GroupID { get; set; }
        [XmlIgnore]
        public virtual string GroupUIName { get; set; }
        /// <summary>
        /// EffectID is the last key value; each property after it holds one settings object, and
        /// all of them are null until a caller assigns one.
        /// </summary>
        [XmlIgnore]
        public virtual int EffectID { get; set; }
        //MappingProperties
        [XmlIgnore]
        public virtual AbstractMappingProperty GeneralAlarm { get; set; }
        /// <summary>
        /// Each slot is typed as AbstractMappingProperty, so it can hold a MappingProperty or
        /// another subclass, and code that reads a slot has to handle null.
        /// </summary>
        [XmlIgnore]
        public virtual AbstractMappingProperty FireDrill { get; set; }
        [XmlIgnore]
        public virtual AbstractMappingProperty Auxillary1 { get; set; }
        [XmlIgnore]
        public virtual AbstractMappingProperty Auxillary2 { get; set; }
        [XmlIgnore]
        public virtual AbstractMappingProperty GenSupervisory { get; set; }
        [XmlIgnore]
        public virtual AbstractMappingProperty GenPreAlarm { get; set; }
        [XmlIgnore]
        public virtual AbstractMappingProperty GenTrouble { get; set; }
        [XmlIgnore]
        public virtual AbstractMappingProperty AlarmSilenced { get; set; }
        [XmlIgnore]
        public virtual AbstractMappingProperty PreAlarmSilenced { get; set; }
        [XmlIgnore]
        public virtual AbstractMappingProperty SupSilenced { get; set; }
        [XmlIgnore]
        public virtual AbstractMappingProperty TroubleSilenced { get; set; }
        [XmlIgnore]
        public virtual AbstractMappingProperty OPGroupTrouble { get; set; }
        [XmlIgnore]
        public virtual AbstractMappingProperty SBusExpTrouble { get; set; }
        [XmlIgnore]
        public virtual AbstractMappingProperty SBusClassATrouble { get; set; }
        [XmlIgnore]
        public virtual AbstractMappingProperty SLCLoopTrouble { get; set; }
        [XmlIgnore]
        public virtual AbstractMappingProperty ACLossTrouble { get; set; }
        [XmlIgnore]
        public virtual AbstractMappingProperty BatteryTrouble { get; set; }
        [XmlIgnore]
        public virtual AbstractMappingProperty GrndFaultTrouble { get; set; }
        [XmlIgnore]
        public virtual AbstractMappingProperty PhoneLineTrouble { get; set; }
        [XmlIgnore]
        public virtual AbstractMappingProperty RptAcctTrouble { get; set; }
        [XmlIgnore]
        public virtual AbstractMappingProperty PrinterTrouble { get; set; }
        [XmlIgnore]
        public virtual AbstractMappingProperty AuxPowerTrouble { get; set; }
        [XmlIgnore]
        public virtual AbstractMappingProperty SwitchTrouble { get; set; }
        #endregion
    }
    #endregion
}
