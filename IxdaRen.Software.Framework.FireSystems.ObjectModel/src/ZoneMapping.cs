/*
 * A concrete zone mapping. It overrides the identifying fields and most mapping-property slots of
 * AbstractZoneMapping and allocates a MappingProperty for each slot on construction, so those
 * slots are non-null on a new object. The collection is typed on the abstract base and declares
 * ZoneMapping to XmlSerializer.
 */
using System;

using System.Xml.Serialization;

namespace IxdaRen.Software.Framework.FireSystems.ObjectModel
{
    /// <summary>
    /// Needed because the slots are typed as AbstractMappingProperty but hold MappingProperty
    /// objects; without it XmlSerializer cannot write them.
    /// </summary>
    [XmlInclude(typeof(MappingProperty))]
    public class ZoneMapping : AbstractZoneMapping
    {
        #region Constructor

        /// <summary>
        /// Allocates nine slots. ILockAlert and ILockRelease are neither allocated nor overridden
        /// in this class, so they stay null and keep the base XmlIgnore declarations.
        /// </summary>
        public ZoneMapping()
        {
            this.ManualPull = new MappingProperty();
            this.WaterFlow = new MappingProperty();
            this.Det = new MappingProperty();
            this.PreAlarm = new MappingProperty();
            this.Supervisory = new MappingProperty();
            this.Auxillary1 = new MappingProperty();
            this.Auxillary2 = new MappingProperty();
            this.Trouble = new MappingProperty();
            this.StatusPt = new MappingProperty();
        }

        #endregion

        public override Guid MappingID { get; set; }

        public override string ZoneUIName { get; set; }

        public override int GroupPID { get; set; }

        public override int Template_OR_Group_ID { get; set; }

        public override Guid EffectID { get; set; }

        public override bool IsTemplate { get; set; }

        public override AbstractMappingProperty ManualPull { get; set; }

        public override AbstractMappingProperty WaterFlow { get; set; }

        public override AbstractMappingProperty Det { get; set; }

        public override AbstractMappingProperty PreAlarm { get; set; }

        public override AbstractMappingProperty Supervisory { get; set; }

        public override AbstractMappingProperty Auxillary1 { get; set; }

        public override AbstractMappingProperty Auxillary2 { get; set; }

        public override AbstractMappingProperty Trouble { get; set; }

        public override AbstractMappingProperty StatusPt { get; set; }
    }

    /// <summary>
    /// Holds AbstractZoneMapping; ZoneMapping is the only subclass declared to XmlSerializer for
    /// it.
    /// </summary>
    [XmlInclude(typeof(ZoneMapping))]
    public class ZoneMappingCollection : System.ComponentModel.BindingList<AbstractZoneMapping>
    {

    }
}
