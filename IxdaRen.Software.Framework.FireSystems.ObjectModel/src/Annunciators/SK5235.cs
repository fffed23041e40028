using System;

using Microsoft.Practices.EnterpriseLibrary.Validation;
using Microsoft.Practices.EnterpriseLibrary.Validation.Validators;

namespace IxdaRen.Software.Framework.FireSystems.ObjectModel.Annunciators
{
    /// <summary>
    /// Represents a SK5235 Remote Annunciator.
    /// </summary>
    public class SK5235 : AbstractAnnunciator
    {
        #region Constructor

        /// <summary>
        /// Initializes a new instance of the SK5235 class with default values.
        /// </summary>
        public SK5235() { }
        /// <summary>
        /// Initializes a new instance of the SK5235 class with module ID.
        /// </summary>
        /// <param name="ModuleID"></param>
        public SK5235(int ModuleID)
        {
            // The name defaults to the fixed model name, and the annunciator is marked external.
            this.ModuleID = ModuleID;
            Name = BaseName;
            this.IsInternal = false;
        }
        #endregion

        #region Private Members
        private const string RULESET_NAME = "SK5235RuleSet";
        #endregion

        #region Properties
        /// <summary>
        /// Returns the name of the module.
        /// </summary>
        public override ModuleModels Model
        {
            get { return ModuleModels.SKSS_5235; }
        }


        /// <summary>
        /// Returns a name indicating "5235 Remote Annunciator".
        /// </summary>
        public override string BaseName
        {
            get { return "5235 Remote Annunciator"; }
        }

        /// <summary>
        /// Returns the module type, "0".
        /// </summary>
        public override int Type
        {
            // The type code for this annunciator is 0, so a 0 read from stored data maps to this
            // model and should not be taken to mean unset.
            get { return (int)ModuleModels.SKSS_5235; }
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
