/*
 * Describes the RPS1K external power supply with a fixed model, type code, name and ruleset. The
 * numbered constructor sets the id, names the module, marks it not internal and starts Wiring at
 * 0. Its wiring properties are plain auto-properties.
 */
using System;

using IxdaRen.Software.Framework.FireSystems.ObjectModel.Lang;

namespace IxdaRen.Software.Framework.FireSystems.ObjectModel.PowerSupplies
{
    public class SKRPS1K : AbstractPowerSupply
    {
        private const string RULESET_NAME = "SKRPS1KRuleSet";

        #region Constructor

        public SKRPS1K()
        {
            //Do nothing
        }

        public SKRPS1K(int ModuleID)
        {
            this.ModuleID = ModuleID;
            this.Name = BaseName;
            // Not internal, unlike SKInternalSupply, which shares this class's Model value.
            this.IsInternal = false;
            this.Wiring = 0;
        }

        #endregion
        #region Abstract Properties

        /// <summary>
        /// SKInternalSupply returns this same SKSS_RPS1K value, so Model alone does not separate
        /// the two.
        /// </summary>
        public override ModuleModels Model
        {
            get { return ModuleModels.SKSS_RPS1K; }
        }

        public override string BaseName
        {
            get { return "RPS1K Power Supply"; }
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
