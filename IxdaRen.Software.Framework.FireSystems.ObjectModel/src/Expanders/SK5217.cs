using System;

using Microsoft.Practices.EnterpriseLibrary.Validation;
using Microsoft.Practices.EnterpriseLibrary.Validation.Validators;

namespace IxdaRen.Software.Framework.FireSystems.ObjectModel.Expanders
{
    /// <summary>
    /// Represents a SK5217 Zone Expander.
    /// </summary>
    public class SK5217 : AbstractExpander
    {
        #region Constructor

        /// <summary>
        /// Initializes a new instance of the SK5217 class with default values.
        /// </summary>
        public SK5217() { }
        /// <summary>
        /// Initializes a new instance of the SK5217 class with module ID.
        /// </summary>
        /// <param name="ModuleID"></param>
        public SK5217(int ModuleID)
        {
            // The name defaults to the fixed model name, and the module is marked external.
            this.ModuleID = ModuleID;
            this.Name = BaseName;
            this.IsInternal = false;
        }
        #endregion

        #region Private Members
        private const string RULESET_NAME = "SK5217RuleSet";
        #endregion

        #region Properties
        /// <summary>
        /// Returns the name of the module.
        /// </summary>
        public override ModuleModels Model
        {
            get { return ModuleModels.SKSS_5217; }
        }


        /// <summary>
        /// Returns a name indicating "5217 Zone Expander".
        /// </summary>
        public override string BaseName
        {
            get { return "5217 Zone Expander"; }
        }

        /// <summary>
        /// Returns the module type, "50".
        /// </summary>
        public override int Type
        {
            // The type code 50 identifies this zone expander.
            get { return (int)ModuleModels.SKSS_5217; }
        }

        /// <summary>
        /// Ruleset for the data field
        /// </summary>
        public override string RulesetName
        {
            get { return RULESET_NAME; }
        }
        #endregion
    }
}
