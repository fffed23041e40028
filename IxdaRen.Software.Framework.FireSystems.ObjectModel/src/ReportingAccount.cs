/*
 * Describes one reporting account as account number, Cic and phone number strings, an int format,
 * a retry count and report settings. Validation attributes apply under ReportingAccountRuleSet,
 * and two nested enums supply the option lists.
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
    #region ReportingAccount
    public class ReportingAccount : AbstractReportingAccount
    {
        #region Assist Stuff

        private const string RULESET_NAME = "ReportingAccountRuleSet";

        /// <summary>
        /// No member is given a value, so they run 0 through 5; Format itself is stored as a plain
        /// int.
        /// </summary>
        public enum ReportingFormatOptionsEnum
        {
            SKSS_SIA8,
            SKSS_SIA20,
            SKSS_CONTACTID,
            SKSS_4214,
            SKSS_3114,
            SKSS_3123,
        } ;

        /// <summary>
        /// Values are set explicitly to 1 through 15, the same inclusive range the Retries
        /// validator accepts, so every listed option passes validation.
        /// </summary>
        public enum RetriesOptionsEnum
        {
            SKSS_1 = 1,
            SKSS_2 = 2,
            SKSS_3 = 3,
            SKSS_4 = 4,
            SKSS_5 = 5,
            SKSS_6 = 6,
            SKSS_7 = 7,
            SKSS_8 = 8,
            SKSS_9 = 9,
            SKSS_10 = 10,
            SKSS_11 = 11,
            SKSS_12 = 12,
            SKSS_13 = 13,
            SKSS_14 = 14,
            SKSS_15 = 15,
        } ;
        #endregion Assist Stuff

        #region Constructors
        public ReportingAccount()
        { }
        #endregion Constructors

        /// <summary>
        /// Minimum and maximum are both 6, so only a string of exactly six characters passes; five
        /// or seven characters fail.
        /// </summary>
        [StringLengthValidator(6, 6,
           Ruleset = RULESET_NAME,
           MessageTemplateResourceName = "BadLengthWithTag",
           MessageTemplateResourceType = typeof(GeneralValidation),
           Tag = "6")]
        public override string AccountNumber
        { get; set;}

        /// <summary>
        /// Cic must be exactly eight characters under this ruleset, while ComputerAccount.Cic
        /// carries no such rule.
        /// </summary>
        [StringLengthValidator(8, 8,
          Ruleset = RULESET_NAME,
          MessageTemplateResourceName = "BadLengthWithTag",
          MessageTemplateResourceType = typeof(GeneralValidation),
          Tag = "8")]
        public override string Cic
        { get; set;}

        public override string PhoneNumber
        { get; set;}

        public override int Format
        { get; set;}

        /// <summary>
        /// The blank line before the property does not detach the attribute, so Retries is still
        /// range-checked: 1 and 15 pass, 0 and 16 fail.
        /// </summary>
        [RangeValidator(1, RangeBoundaryType.Inclusive, 15, RangeBoundaryType.Inclusive,
          Ruleset = RULESET_NAME,
          MessageTemplateResourceName = "OutOfRangeWithTag",
          MessageTemplateResourceType = typeof(GeneralValidation),
          Tag = "1 and 15")]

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

        /// <summary>
        /// Each read calls PopulateListWithEnum again instead of returning a stored list, unlike
        /// PhoneLine, which builds its lists once in the constructor.
        /// </summary>
        [XmlIgnore]
        public override List<KeyValuePair<string, int>> ReportingFormatOptions
        { get { return AbstractPanel.PopulateListWithEnum(typeof(ReportingAccount.ReportingFormatOptionsEnum)); } }

        [XmlIgnore]
        public override List<KeyValuePair<string, int>> RetriesOptions
        { get { return AbstractPanel.PopulateListWithEnum(typeof(ReportingAccount.RetriesOptionsEnum)); } }
    }
    #endregion
}
