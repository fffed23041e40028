/*
 * Describes the 5496 power supply module with a fixed model, type code, display name and ruleset.
 * The numbered constructor sets the id, names the module after BaseName and marks it as not
 * internal.
 */
using System;

using IxdaRen.Software.Framework.FireSystems.ObjectModel.Lang;

namespace IxdaRen.Software.Framework.FireSystems.ObjectModel.PowerSupplies
{
    public class SK5496 : AbstractPowerSupply
    {
        private const string RULESET_NAME = "SK5496RuleSet";

        #region Constructor

        /// <summary>
        /// Leaves ModuleID and Name unset; XmlSerializer uses this constructor before filling
        /// properties from saved data.
        /// </summary>
        public SK5496()
        {
            // Do Nothing
        }

        public SK5496(int ModuleID)
        {
            this.ModuleID = ModuleID;
            this.Name = BaseName;
            this.IsInternal = false;
        }

        #endregion
        #region Abstract Properties

        public override ModuleModels Model
        {
            get { return ModuleModels.SKSS_5496; }
        }

        public override string BaseName
        {
            get { return "5496 Power Supply"; }
        }

        /// <summary>
        /// Type is the integer value of the same enum member that Model returns.
        /// </summary>
        public override int Type
        {
            get { return (int)ModuleModels.SKSS_5496; }
        }

        public override string RulesetName
        {
            get { return RULESET_NAME; }
        }
        #endregion
    }
}
