/*
 * Models the RA-1000 remote annunciator as an AbstractAnnunciator, giving its model, type code,
 * display name and rule set name. The ModuleID constructor names the module after its model and
 * marks it as not internal.
 */
using System;

namespace IxdaRen.Software.Framework.FireSystems.ObjectModel.Annunciators
{
    public class SKRA1000 : AbstractAnnunciator
    {
        #region Private Constants
        private const string RULESET_NAME = "SKRA1KRuleSet";
        #endregion
        #region Constructors
        public SKRA1000()
            : base()
        {
        }
        public SKRA1000(Int32 ModuleID)
        {
            this.ModuleID = ModuleID;
            this.Name = this.BaseName;
            IsInternal = false;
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
                return "RA-1000 Remote Annunciator";
            }
        }        
        public override Int32 Type
        {
            get
            {
                // Yields 35, which SKInternal and SKSS_INTFA share, so this type code alone does
                // not identify a remote RA-1000.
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
