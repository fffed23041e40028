/*
 * An addressable zone: an id, a name, and detector, sensitivity, cadence, local and zone-type
 * settings. The numbered constructor fills working defaults and marks the zone as a user zone. The
 * collection holds AbstractZone and declares both zone subclasses so XmlSerializer can store
 * either.
 */
using System.ComponentModel;
using System.Xml.Serialization;

using IxdaRen.Software.Framework.FireSystems.ObjectModel.Lang;

namespace IxdaRen.Software.Framework.FireSystems.ObjectModel
{
    public class AddressableZone : AbstractZone
    {
        #region Constructors

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="ZId">Zone ID</param>
        /// <param name="ZName">Zone Name</param>
        public AddressableZone(int ZId, string ZName)
        {
            ID = ZId;
            Name = ZName;
            DetChar = 0;
            // Day and night sensitivity both start at 15. Heat sensitivity starts at 150, which
            // sits within IFP100's 135 minimum and both of its upper bounds.
            DaySens = 15;
            NightSens = 15;
            HeatSens = 150;
            Cadence = 0;
            COCadence = 0;
            Local = false;
            // ZoneType is stored as an int: UserZone is 1 and SystemZone 0. A zone made with the
            // parameterless constructor therefore reads as SystemZone until set.
            ZoneType = (int)(AddressableZone.ZoneTypes.UserZone);
        }

        public AddressableZone()
        {
            //DO NOTHING
        }
        #endregion Constructors

        public enum ZoneTypes
        {
            SystemZone,
            UserZone
        }


        #region Public Properties

        public override int ID { get; set; }

        public override string Name { get; set; }

        public override int DetChar { get; set; }

        public override int DaySens { get; set; }

        public override int NightSens { get; set; }

        public override int HeatSens { get; set; }

        public override int Cadence { get; set; }

        public override int COCadence { get; set; }

        public override bool Local { get; set; }

        public override int ZoneType { get; set; }

        #endregion
    }

    /// <summary>
    /// Either zone subclass can be stored in the same list and still serialize.
    /// </summary>
    [XmlInclude(typeof(ConventionalZone))]
    [XmlInclude(typeof(AddressableZone))]
    public class ZoneCollection : BindingList<AbstractZone>
    {
    }
}
