using System;

using Microsoft.Practices.EnterpriseLibrary.Validation;
using Microsoft.Practices.EnterpriseLibrary.Validation.Validators;

namespace IxdaRen.Software.Framework.FireSystems.ObjectModel.Expanders
{
    /// <summary>
    /// Represents a SK5815 Loop Expander.
    /// </summary>
    public class SK5815 : AbstractExpander
    {
        #region Constructor
        /// <summary>
        /// Initializes a new instance of the SK5815 class with default values.
        /// </summary>
        public SK5815() { }
        /// <summary>
        /// Initializes a new instance of the SK5815 class with module ID.
        /// </summary>
        /// <param name="ModuleID"></param>
        public SK5815(int ModuleID)
        {
            // A numbered instance is set up as an external loop with Class A wiring (0).
            this.ModuleID = ModuleID;
            this.Name = BaseName;
            // Wiring 0 means Class A and 1 means Class B.
            this.Wiring = 0;
            this.IsInternal = false;
        }
        #endregion

        #region Private Members
        private const string RULESET_NAME = "SK5815RuleSet";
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
        /// Returns a name indicating "5815 Loop Expander".
        /// </summary>
        public override string BaseName
        {
            get { return "5815 Loop Expander"; }
        }

        /// <summary>
        /// Returns the module type, "33".
        /// </summary>
        public override int Type
        {
            // This shares type code 33 with the internal SLC expander; the two are told apart by
            // IsInternal.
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
