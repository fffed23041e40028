/*
 * Describes one conventional NAC as its number, silence and wiring flags, an output pattern index
 * and a set of TriggerOn flags. Objects are built empty or with just the number, then filled
 * through setters.
 */
#region Directives
using System.Xml.Serialization;
using Microsoft.Practices.EnterpriseLibrary.Validation;
using IxdaRen.Software.Framework.FireSystems.ObjectModel.Resources;
#endregion

namespace IxdaRen.Software.Framework.FireSystems.ObjectModel
{
    public class ConventionalNac
    {     
        #region Constructors
        public ConventionalNac()
        {
        }
        /// <summary>
        /// Sets only NacId; every flag stays false and OutputPatternIndex stays 0 until assigned.
        /// </summary>
        public ConventionalNac(int nacId)
        {
            NacId = nacId;
        }
        #endregion Constructors

        public int NacId { get; set; }
        public bool Silence { get; set; }
        public bool DirectConnect { get; set; }
        public bool EOLResistor { get; set; }
        /// <summary>
        /// Stored as a plain int index, not an object reference, and no range check is applied in
        /// this class.
        /// </summary>
        public int OutputPatternIndex { get; set; }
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

        
    }
}
