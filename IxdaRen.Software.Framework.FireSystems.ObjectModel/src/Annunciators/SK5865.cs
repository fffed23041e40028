using System;

using Microsoft.Practices.EnterpriseLibrary.Validation;
using Microsoft.Practices.EnterpriseLibrary.Validation.Validators;

namespace IxdaRen.Software.Framework.FireSystems.ObjectModel.Annunciators
{
    /// <summary>
    /// Represents a SK5865 LED Annunciator.
    /// </summary>
    public class SK5865 : AbstractAnnunciator
    {
        #region Constructor
        /// <summary>
        /// Initializes a new instance of the SK5865 class with default values.
        /// </summary>
        public SK5865() { }
        /// <summary>
        /// Initializes a new instance of the SK5865 class with module ID.
        /// </summary>
        /// <param name="ModuleID"></param>
        public SK5865(int ModuleID)
        {
            // The name defaults to the fixed model name, and the annunciator is marked external.
            this.ModuleID = ModuleID;
            Name = BaseName;
            this.IsInternal = false;
        }
        #endregion

        #region Private Members
        private const string RULESET_NAME = "SK5865Set";
        #endregion

        #region Properties

        /// <summary>
        /// Returns the name of the module.
        /// </summary>
        public override ModuleModels Model
        {
            get { return ModuleModels.SKSS_5865; }
        }


        /// <summary>
        /// Returns a name indicating "5865 LED Annunciator".
        /// </summary>
        public override string BaseName
        {
            get { return "5865 LED Annunciator"; }
        }

        /// <summary>
        /// Returns the module type, "37".
        /// </summary>
        public override int Type
        {
            // The type code 37 identifies this LED annunciator.
            get { return (int)ModuleModels.SKSS_5865; }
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
