/*
 * Stores one conventional zone's settings by overriding the AbstractZone members, and keeps two
 * index lists, for active NACs and active relays, in explicit fields. Both constructors set
 * ZoneClass to 1 and create both lists, so a new zone never has null lists; only a setter can
 * replace them.
 */
#region Directives
using Microsoft.Practices.EnterpriseLibrary.Validation.Validators;
using Microsoft.Practices.EnterpriseLibrary.Validation;
#endregion
namespace IxdaRen.Software.Framework.FireSystems.ObjectModel
{
    public class ConventionalZone : AbstractZone
    {
        private IndexCollection activeNacsIndicies;
        private IndexCollection activeRelaysIndicies;

        #region Constructors
        public ConventionalZone()
        {
            ZoneClass = 1; //conventional
            activeNacsIndicies = new IndexCollection();
            activeRelaysIndicies = new IndexCollection();
        }
        /// <summary>
        /// This constructor does not chain to the parameterless one, so any new start-up step must
        /// be added to both.
        /// </summary>
        public ConventionalZone(int zoneId)
        {
            ID = zoneId;
            ZoneClass = 1; //conventional
            activeNacsIndicies = new IndexCollection();
            activeRelaysIndicies = new IndexCollection();
        }
        #endregion Constructors

        public override int ID { get; set; }
        public override string Name { get; set; }
        public override int ZoneType { get; set; }
        public override int ResponseTimeOption { get; set; }
        public override int Verification { get; set; }
        public override bool AllowDisable { get; set; }
        public override bool AutoSilence { get; set; }
        public override bool ManualSilence { get; set; }
        public override bool Local { get; set; }
        /// <summary>
        /// NACIndex and RelayIndex are strings kept separately from the ActiveNacsIndicies and
        /// ActiveRelaysIndicies lists; this class does not keep them in step.
        /// </summary>
        public override string NACIndex { get; set; }
        public override string RelayIndex { get; set; }
        public override int ZoneClass { get; set; }

        public override IndexCollection ActiveNacsIndicies
        {
            get { return activeNacsIndicies; }
            set { activeNacsIndicies = value; }
        }
        public override IndexCollection ActiveRelaysIndicies
        {
            get { return activeRelaysIndicies; }
            set { activeRelaysIndicies = value; }
        }
    }
}
