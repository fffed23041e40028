using System;

using Microsoft.Practices.EnterpriseLibrary.Validation;
using Microsoft.Practices.EnterpriseLibrary.Validation.Validators;

namespace IxdaRen.Software.Framework.FireSystems.ObjectModel.Expanders
{
    /// <summary>
    /// Represents a SK5880 LED Expander.
    /// </summary>
    public class SK5880 : AbstractExpander
    {
        #region Constructor
        /// <summary>
        /// Initializes a new instance of the SK5880 class with default values.
        /// </summary>
        public SK5880() { }
        /// <summary>
        /// Initializes a new instance of the SK5880 class with module ID.
        /// </summary>
        /// <param name="ModuleID"></param>
        public SK5880(int ModuleID)
        {
            // The name defaults to the fixed model name, and the module is marked external.
            this.ModuleID = ModuleID;
            this.Name = BaseName;
            this.IsInternal = false;
        }
        #endregion

        #region Private Members
        private const string RULESET_NAME = "SK5880RuleSet";
        #endregion

        #region Properties
        /// <summary>
        /// Returns the name of the module.
        /// </summary>
        public override ModuleModels Model
        {
            get { return ModuleModels.SKSS_5880; }
        }

        /// <summary>
        /// Returns a name indicating "5880 LED Expander".
        /// </summary>
        public override string BaseName
        {
            get { return "5880 LED Expander"; }
        }

        /// <summary>
        /// Returns the module type, "36".
        /// </summary>
        public override int Type
        {
            // The type code 36 identifies an LED expander.
            get { return (int)ModuleModels.SKSS_5880; }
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
