/*
 * Phone line variant built on AbstractPhoneLine like PhoneLine, with its own three-member
 * DialTypes enum and extra DialFormat, Disabled and DisableDialToneMonitor settings.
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
    public class PhoneLine5820:AbstractPhoneLine
    {       
        #region Assist Stuff

        /// <summary>
        /// Values run 0 through 2, and the same numbers name different members in
        /// PhoneLine.DialTypes, so a number alone does not show which enum it came from.
        /// </summary>
        public enum DialTypes
        {
            SKSS_TTONLY,
            SKSS_TTPULSE,
            SKSS_PULSEONLY,
        };
        /// <summary>
        /// Same ruleset string as PhoneLine, so either class is validated under one ruleset name,
        /// while the rules still come from each class's own attributes.
        /// </summary>
        private const string RULESET_NAME = "PhoneLineRuleset";
        #endregion

        #region Constructors
        /// <summary>
        /// The option lists are built once and held in base-class fields that the getters below
        /// return; Name and Prefix start as empty strings.
        /// </summary>
        public PhoneLine5820()
        {
            Name = string.Empty;
            Prefix = string.Empty;
            phoneLineFormats = AbstractPanel.PopulateListWithEnum(typeof(PhoneLine5820.DialTypes));
            phoneDialingFormats = AbstractPanel.PopulateListWithEnum(typeof(DialingFormat));
        }
        #endregion Constructors

        
        public override string Name
        { get; set; }

        /// <summary>
        /// Inclusive on both ends: a Rings value of 15 passes under PhoneLineRuleset and 16 fails;
        /// outside that ruleset the attribute is not applied.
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
        public override int DialFormat
        { get; set; }
        public override bool Disabled
        { get; set; }
        public override bool DisableDialToneMonitor
        { get; set; }

        public override string RulesetName
        { get { return RULESET_NAME; } }

        [XmlIgnore]
        public override List<KeyValuePair<string, int>> PhoneLineFormats
        { get { return phoneLineFormats; } }

        [XmlIgnore]
        public override List<KeyValuePair<string, int>> PhoneDialingFormats
        { get { return phoneDialingFormats; } }
    }
}
