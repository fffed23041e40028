/*
 * Models one phone line, storing its settings through AbstractPhoneLine overrides and exposing two
 * option lists built from enums for choosing dial type and dialing format. Rings is range-checked
 * only when validation runs under the ruleset named by RulesetName.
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
    #region PhoneLine
    public class PhoneLine : AbstractPhoneLine
    {
        #region Assist Stuff
        /// <summary>
        /// None of the members is given a value, so they take 0 through 5 in declaration order.
        /// </summary>
        public enum DialTypes
        {
            SKSS_NOTUSED,
            SKSS_TTUSAROTARY,
            SKSS_USAROTONLY,
            SKSS_TTONLY,
            SKSS_TTEUROROTARY,
            SKSS_EUROROTONLY,
        } ;

        private const string RULESET_NAME = "PhoneLineRuleset";
        
        #endregion

        #region Constructors
        /// <summary>
        /// Builds both option lists once, into base-class fields, so later reads of
        /// PhoneLineFormats and PhoneDialingFormats return the same list objects; Name and Prefix
        /// start as empty strings instead of null.
        /// </summary>
        public PhoneLine()
        {
            Name = string.Empty;
            Prefix = string.Empty;
            phoneLineFormats = AbstractPanel.PopulateListWithEnum(typeof(DialTypes));
            phoneDialingFormats = AbstractPanel.PopulateListWithEnum(typeof(DialingFormat));
        }
        #endregion Constructors

        public override string Name
        { get; set; }

        /// <summary>
        /// Applies only under PhoneLineRuleset; both ends are inclusive, so 0 and 15 pass and 16
        /// fails.
        /// </summary>
        [RangeValidator(0, RangeBoundaryType.Inclusive, 15, RangeBoundaryType.Inclusive,
              Ruleset = RULESET_NAME,
              MessageTemplateResourceName = "OutOfRangeWithTag",
              MessageTemplateResourceType = typeof(GeneralValidation),
              Tag = "0 and 15")]
        public override int Rings
        { get; set; }

        public override int DialType
        { get; set; }

        public override bool EnableLineMonitor
        { get; set; }
        public override bool GroundStart
        { get; set; }

        public override bool AnsweringMachineBypass
        { get; set; }

        public override string Prefix
        { get; set; }

        public override string RulesetName
        {  get { return RULESET_NAME;} }

        [XmlIgnore]
        public override List<KeyValuePair<string, int>> PhoneLineFormats
        { get { return phoneLineFormats; }}

        [XmlIgnore]
        public override List<KeyValuePair<string, int>> PhoneDialingFormats
        { get { return phoneDialingFormats; } }
    }
    #endregion
}
