/*
 * Defines a conventional relay as a number plus silence and TriggerOn flags, like the NAC flags
 * with an extra TriggerOnAcTrouble flag, and a BindingList subclass that holds relays for data
 * binding.
 */
#region Directives
using System.Xml.Serialization;
using Microsoft.Practices.EnterpriseLibrary.Validation;
using IxdaRen.Software.Framework.FireSystems.ObjectModel.Resources;
#endregion

namespace IxdaRen.Software.Framework.FireSystems.ObjectModel
{
    #region ConventionalRelay
    public class ConventionalRelay
    {
        #region Constructors
        public ConventionalRelay()
        {
        }

        /// <summary>
        /// Sets RelayID only; every trigger flag starts false.
        /// </summary>
        public ConventionalRelay(int relayId)
        {
            RelayID = relayId;
        }
        #endregion Constructors

        public int RelayID { get; set; }
        public bool Silence { get; set; }
        public bool TriggerOnFire { get; set; }
        public bool TriggerOnPrealarm { get; set; }
        public bool TriggerOnAuxiliary { get; set; }
        public bool TriggerOnWaterFlow { get; set; }
        public bool TriggerOnSupervisory { get; set; }
        public bool TriggerOnTrouble { get; set; }
        public bool TriggerOnFireDrill { get; set; }
        public bool TriggerOnCrossAlertA { get; set; }
        public bool TriggerOnReleaseA { get; set; }
        public bool TriggerOnCrossAlertB { get; set; }
        public bool TriggerOnReleaseB { get; set; }
        public bool TriggerOnAcTrouble { get; set; }
    }

    #endregion

    /// <summary>
    /// Adds no members of its own; it gives the relay list a concrete named type with a
    /// parameterless constructor, which XmlSerializer needs in order to build it.
    /// </summary>
    public class ConventionalRelayCollection : System.ComponentModel.BindingList<ConventionalRelay>
    {
        public ConventionalRelayCollection()
        {
        }
    }
}
