/*
 * Describes the panel's internal power supply with a fixed model, type code, name and ruleset. The
 * numbered constructor marks it internal and starts Wiring at 0. Wiring and SWiringStyle are plain
 * auto-properties overriding the base.
 */
using System;

using IxdaRen.Software.Framework.FireSystems.ObjectModel.Lang;

namespace IxdaRen.Software.Framework.FireSystems.ObjectModel.PowerSupplies
{
    public class SKInternalSupply : AbstractPowerSupply
    {
        private const string RULESET_NAME = "SKIntSupplyRuleSet";

        #region Constructor

        public SKInternalSupply()
        {
            // Do Nothing
        }

        public SKInternalSupply(int ModuleID)
        {
            this.ModuleID = ModuleID;
            this.Name = BaseName;
            this.IsInternal = true;
            // Wiring starts at 0 and SWiringStyle stays false.
            this.Wiring = 0;
        }

        #endregion
        #region Abstract Properties

        /// <summary>
        /// Returns SKSS_RPS1K, the same Model and Type as SKRPS1K. Code that tells the two apart by
        /// Model alone sees them as one; only IsInternal, BaseName and RulesetName differ.
        /// </summary>
        public override ModuleModels Model
        {
            get { return ModuleModels.SKSS_RPS1K; }
        }

        public override string BaseName
        {
            get { return "Internal Power"; }
        }

        public override int Type
        {
            get { return (int)ModuleModels.SKSS_RPS1K; }
        }

        public override string RulesetName
        {
            get { return RULESET_NAME; }
        }

        public override int Wiring
        {
            get;
            set;
        }

        public override bool SWiringStyle
        {
            get;
            set;
        }

        #endregion
    }
}
