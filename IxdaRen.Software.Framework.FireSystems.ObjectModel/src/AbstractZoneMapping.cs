/*
 * Defines the base shape of a zone mapping: identifiers that tie a zone to a group or template and
 * to an effect, plus one mapping-property slot per input kind, such as manual pull, water flow,
 * detector and trouble. Every member is virtual and marked XmlIgnore at this level, so derived
 * types such as ZoneMapping supply the overrides and the object instances.
 */
using System;

using System.Xml.Serialization;

namespace IxdaRen.Software.Framework.FireSystems.ObjectModel
{
    public class AbstractZoneMapping
    {
        [XmlIgnore]
        public virtual Guid MappingID { get; set; }
        [XmlIgnore]
        public virtual string ZoneUIName { get; set; }
        [XmlIgnore]
        public virtual int GroupPID { get; set; }
        [XmlIgnore]
        public virtual int Template_OR_Group_ID { get; set; }
        [XmlIgnore]
        public virtual Guid EffectID { get; set; }
        [XmlIgnore]
        public virtual bool IsTemplate { get; set; }
        /// <summary>
        /// Every AbstractMappingProperty slot starts null here; ZoneMapping's constructor allocates
        /// most of them, but not ILockAlert or ILockRelease.
        /// </summary>
        [XmlIgnore]
        public virtual AbstractMappingProperty ManualPull { get; set; }
        [XmlIgnore]
        public virtual AbstractMappingProperty WaterFlow { get; set; }
        [XmlIgnore]
        public virtual AbstractMappingProperty Det { get; set; }
        [XmlIgnore]
        public virtual AbstractMappingProperty Auxillary1 { get; set; }
        [XmlIgnore]
        public virtual AbstractMappingProperty Auxillary2 { get; set; }
        [XmlIgnore]
        public virtual AbstractMappingProperty PreAlarm { get; set; }
        [XmlIgnore]
        public virtual AbstractMappingProperty Supervisory { get; set; }
        [XmlIgnore]
        public virtual AbstractMappingProperty Trouble { get; set; }
        [XmlIgnore]
        public virtual AbstractMappingProperty ILockAlert { get; set; }
        [XmlIgnore]
        public virtual AbstractMappingProperty ILockRelease { get; set; }
        [XmlIgnore]
        public virtual AbstractMappingProperty StatusPt { get; set; }
    }
}
