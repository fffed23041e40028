/*
 * Models the RA-100 remote annunciator as an AbstractAnnunciator with its own model, type code,
 * display name and rule set name. The ModuleID constructor names the module after its model and
 * marks it as not internal.
 */
using System;
using Microsoft.Practices.EnterpriseLibrary.Validation;
using Microsoft.Practices.EnterpriseLibrary.Validation.Validators;

namespace IxdaRen.Software.Framework.FireSystems.ObjectModel.Annunciators
{
    public class SKRA100: AbstractAnnunciator
    {
        #region Private Constants
        private const string RULESET_NAME = "SKRA100RuleSet";
        #endregion
        #region Constructors
        public SKRA100()
            : base()
        {
        }
        /// <summary>
        /// Unlike the parameterless constructor, which leaves everything to the base class, this
        /// one sets ModuleID, copies BaseName into Name and sets IsInternal.
        /// </summary>
        public SKRA100(Int32 ModuleID)
        {
            this.ModuleID = ModuleID;
            this.Name = this.BaseName;
            IsInternal = false;
        }
        #endregion
        #region Object Properties
        public override ModuleModels Model
        {
            get { return ModuleModels.SKSS_RA100; }
        }
        public override string BaseName
        {
            get
            {
                return "RA-100 Remote Annunciator";
            }
        }        
        public override Int32 Type
        {
            get
            {
                // Yields 41, the numeric value of SKSS_RA100.
                return (int)ModuleModels.SKSS_RA100;
            }
        }
        public override string RulesetName
        {
            get
            {
                return RULESET_NAME;
            }
        }
       
        #endregion
    }
}
