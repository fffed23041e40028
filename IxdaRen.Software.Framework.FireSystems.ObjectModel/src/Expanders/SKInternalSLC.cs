using System;

using Microsoft.Practices.EnterpriseLibrary.Validation;
using Microsoft.Practices.EnterpriseLibrary.Validation.Validators;

namespace IxdaRen.Software.Framework.FireSystems.ObjectModel.Expanders
{
    /// <summary>
    /// Represents a Internal SLC Loop Expander.
    /// </summary>
    public class SKInternalSLC : AbstractExpander
    {
        #region Constructor
        /// <summary>
        /// Initializes a new instance of the SKInternalSLC class with default values.
        /// </summary>
        public SKInternalSLC() { }
        /// <summary>
        /// Initializes a new instance of the SKInternalSLC class with module ID.
        /// </summary>
        /// <param name="ModuleID"></param>
        public SKInternalSLC(int ModuleID)
        {
            // This differs from the 5815 only in being marked internal, with Class A wiring by
            // default.
            this.ModuleID = ModuleID;
            this.Name = BaseName;
            this.Wiring = 0;
            // IsInternal is the only field that separates this expander from the external loop
            // expander with the same type code.
            this.IsInternal = true;
        }
        #endregion

        #region Private Members
        private const string RULESET_NAME = "SKIntSLCRuleSet";
        #endregion

        #region Properties

        /// <summary>
        /// Returns the name of the module.
        /// </summary>
        public override ModuleModels Model
        {
            get { return ModuleModels.SKSS_INTSLC; }
        }

        /// <summary>
        /// Returns a name indicating "Internal Loop Expander".
        /// </summary>
        public override string BaseName
        {
            get { return "Internal Loop Expander"; }
        }

        /// <summary>
        /// Returns the module type, "33".
        /// </summary>
        public override int Type
        {
            // This is the same type code, 33, as the 5815 loop expander.
            get { return (int)ModuleModels.SKSS_INTSLC; }
        }

        /// <summary>
        /// Ruleset for the data field
        /// </summary>
        public override string RulesetName
        {
            get { return RULESET_NAME; }
        }

        /// <summary>
        /// Loop wiring: 0="Class A", 1="Class B".
        /// </summary>
        public override int Wiring
        {
            get;
            set;
        }
        #endregion
    }
}
