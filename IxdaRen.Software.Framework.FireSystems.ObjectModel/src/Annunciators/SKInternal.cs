/*
 * Models the panel's internal annunciator as an AbstractAnnunciator by supplying its model, type
 * code, display name and rule set name. Only the ModuleID constructor sets Name and flags the
 * module as internal.
 */
using System;


namespace IxdaRen.Software.Framework.FireSystems.ObjectModel.Annunciators
{
    public class SKInternal:AbstractAnnunciator
    {
        #region Private Constants
        private const string RULESET_NAME = "SKInternalRuleSet";
        #endregion
        #region Constructors
        public SKInternal()
            : base()
        {
        }
        /// <summary>
        /// Name takes BaseName, so a new module starts out as "Internal Annunciator".
        /// </summary>
        public SKInternal(Int32 ModuleID)
        {
            this.ModuleID = ModuleID;
            this.Name = this.BaseName;
            IsInternal = true;
        }
        #endregion
        #region Object Properties
        public override ModuleModels Model
        {
            get { return ModuleModels.SKSS_RA1K; }
        }
        public override string BaseName
        {
            get
            {
                return "Internal Annunciator";
            }
        }        
        public override Int32 Type
        {
            get
            {
                // Yields 35, the same code SKRA1000 reports, so IsInternal and RulesetName are
                // what tell the two apart.
                return (int)ModuleModels.SKSS_RA1K;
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
