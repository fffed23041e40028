/*
 * Reporting account variant with a three-member format enum, retries limited to 1 through 5, an
 * extra ReportSystemReset setting and no Cic override; it shares its ruleset name string with
 * ReportingAccount.
 */
#region Directives
using System.Collections.Generic;
using Microsoft.Practices.EnterpriseLibrary.Validation;
using Microsoft.Practices.EnterpriseLibrary.Validation.Validators;
using IxdaRen.Software.Framework.FireSystems.ObjectModel.Resources;
using System.Xml.Serialization;
#endregion

namespace IxdaRen.Software.Framework.FireSystems.ObjectModel
{
    public class ReportingAccount5820: AbstractReportingAccount
    {       
        #region Assist Stuff

        private const string RULESET_NAME = "ReportingAccountRuleSet";

        /// <summary>
        /// Members take the values 0 to 2, so SKSS_SIA20 is 2 here but 1 in ReportingAccount's
        /// enum; the same format number stands for different options in the two classes.
        /// </summary>
        public enum ReportingFormatOptionsEnum
        {
            SKSS_SIA,
            SKSS_CONTACTID,
            SKSS_SIA20,
        } ;

        /// <summary>
        /// The explicit values 1 to 5 match the Retries range below, so each offered option is
        /// valid.
        /// </summary>
        public enum RetriesOptionsEnum
        {
            SKSS_1 = 1,
            SKSS_2 = 2,
            SKSS_3 = 3,
            SKSS_4 = 4,
            SKSS_5 = 5,
        } ;
        #endregion Assist Stuff

        #region Constructors
        public ReportingAccount5820()
        { }
        #endregion Constructors

       /// <summary>
       /// Account numbers must be exactly six characters, as in ReportingAccount.
       /// </summary>
       [StringLengthValidator(6, 6,
          Ruleset = RULESET_NAME,
          MessageTemplateResourceName = "BadLengthWithTag",
          MessageTemplateResourceType = typeof(GeneralValidation),
          Tag = "6")]
        public override string AccountNumber
        { get; set;}

        public override string PhoneNumber
        { get; set;}

        public override int Format
        { get; set;}

        /// <summary>
        /// Inclusive bounds, so 5 passes and 6 fails, although ReportingAccount accepts up to 15
        /// under the same ruleset name.
        /// </summary>
        [RangeValidator(1, RangeBoundaryType.Inclusive, 5, RangeBoundaryType.Inclusive,
         Ruleset = RULESET_NAME,
         MessageTemplateResourceName = "OutOfRangeWithTag",
         MessageTemplateResourceType = typeof(GeneralValidation),
         Tag = "1 and 5")]
        public override int Retries
        { get; set;}

        public override int ReportAlarms
        { get; set;}

        public override int ReportRestores
        { get; set;}

        public override int ReportTroubles
        { get; set;}

        public override int ReportTest
        { get; set;}

        public override int ReportSystemReset
        { get; set; }

        /// <summary>
        /// Built again by PopulateListWithEnum on every read, from this class's own enums rather
        /// than ReportingAccount's.
        /// </summary>
        [XmlIgnore]
        public override List<KeyValuePair<string, int>> ReportingFormatOptions
        { get { return AbstractPanel.PopulateListWithEnum(typeof(ReportingAccount5820.ReportingFormatOptionsEnum)); } }

        [XmlIgnore]
        public override List<KeyValuePair<string, int>> RetriesOptions
        { get { return AbstractPanel.PopulateListWithEnum(typeof(ReportingAccount5820.RetriesOptionsEnum)); } }
    }
}
