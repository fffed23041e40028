/*
 * Models the IFP100 panel as a concrete AbstractPanel. It has fixed per-model limits, a list of
 * module models it accepts, and mostly auto-properties for customer details, configuration and
 * device collections. The constructor builds the starting state: the language helper initialised
 * with en-US, panel id 1, two phone lines, empty collections and four-byte trouble arrays. Three
 * timing fields carry range validators tied to the RS_SKIFP100 ruleset that RulesetName returns.
 * Model and IsAddressable are fixed getters.
 */
using System;
using System.Collections.Generic;

using Microsoft.Practices.EnterpriseLibrary.Validation.Validators;
using IxdaRen.Software.Framework.FireSystems.ObjectModel.Resources;

using IxdaRen.Software.Framework.FireSystems.ObjectModel.Lang;

using System.Xml;
using System.Xml.Serialization;
namespace IxdaRen.Software.Framework.FireSystems.ObjectModel.Panels
{
    public class IFP100 : AbstractPanel
    {
        #region Constants


        /// <summary>
        /// Maximum string lengths for zone names and phone numbers on this model, kept as
        /// int-backed enum values.
        /// </summary>
        public enum MaxLengthConstants : int
        {
            ZNAME_MAXLENGTH = 20,
            PHNUM_MAXLENGTH = 40
        }


        /// <summary>
        /// Numeric bounds. The two MAX_HEATSENS members give different upper limits, 190 and 150,
        /// above a shared minimum of 135. Microphone gain runs from 1 to 10.
        /// </summary>
        public enum MinMaxConstants : int
        {
            ////// Heat Sensitivity
            MIN_HEATSENS = 135,
            MAX_HEATSENS_FCAN = 190,
            MAX_HEATSENS_HOCHIKI = 150,
            // Microphone Gain
            MIN_MICROGAIN = 1,
            MAX_MICROGAIN = 10,
        }

        /// <summary>
        /// The constructor adds exactly this many phone lines.
        /// </summary>
        public const int PHONE_LINE_COUNT = 2;

        /// <summary>
        /// ZONE_COUNT and GROUP_COUNT are model capacities only; the constructor does not pre-fill
        /// Zones or Groups, which start empty.
        /// </summary>
        public const int ZONE_COUNT = 125;

        public const int GROUP_COUNT = 250;

        /// <summary>
        /// Per-category device ceilings. Nothing in this class checks them when modules or counts
        /// change.
        /// </summary>
        public const int MAX_VOICE_COMMANDS = 8;                    
        public const int MAX_ANNUNCIATORS = 9;                  
        public const int MAX_MODULES = 31;                      
        public const int MAX_EXPANDERS = 8;     
        public const int MAX_GATEWAYS = 2;
        public const int MAX_POWERSUPPLIES = 8;
        public const int MAX_LEDMODULES = 8;
        public const int MAX_VOICEAMPLIFIER = 8;
        public const int MAX_VCM = 1;
        public const int MAX_MICROPHONE = 2;

        /// <summary>
        /// Must match the Ruleset literal repeated in each RangeValidator below. If one is renamed
        /// without the others, those checks no longer run under this ruleset.
        /// </summary>
        private const string RULESET_NAME = "RS_SKIFP100";

        #endregion

        #region Private Members

        /// <summary>
        /// Backs LstAvailableModules. The constructor fills it once, and the getter returns this
        /// same list, so a caller that edits it changes this panel's allowed modules.
        /// </summary>
        private List<ModuleModels> lstModules;

        #endregion

        #region Constructor

        public IFP100()
        {
            // Runs on every construction, including when XmlSerializer creates the panel during a
            // load.
            IxdaRen.Software.Framework.FireSystems.ObjectModel.Lang.clsLang.vInitialize("en-US");
            // Every new instance starts with id 1 and the name "Panel 1"; nothing here makes these
            // unique within a Site.
            this.PanelID = 1;
            this.Name = "Panel 1";
            this.PhoneLines = new PhoneLineCollection();
            for (int i = 0; i < PHONE_LINE_COUNT; i++)
            {
                // Two PhoneLine5820 entries are added (PHONE_LINE_COUNT = 2), so PhoneLines is
                // never empty on a new panel.
                this.PhoneLines.Add(new PhoneLine5820());
            }
            // Templates, Voice and OutputPatterns are not created here and stay null until
            // something assigns them.
            this.ReportingAccounts = new ReportingAccountCollection();
            this.Modules = new ModuleCollection();
            this.Zones = new ZoneCollection();
            this.Groups = new GroupCollection();
            this.Points = new PointCollection();
            this.lstModules = new List<ModuleModels>();

            // Eleven module models are added. Their order here is the order callers see through
            // LstAvailableModules.
            this.lstModules.Add(ModuleModels.SKSS_RA1K);
            this.lstModules.Add(ModuleModels.SKSS_RA100);
            this.lstModules.Add(ModuleModels.SKSS_5865);
            this.lstModules.Add(ModuleModels.SKSS_INTSLC);
            this.lstModules.Add(ModuleModels.SKSS_5880);
            this.lstModules.Add(ModuleModels.SKSS_5824);
            this.lstModules.Add(ModuleModels.SKSS_RPS1K);
            this.lstModules.Add(ModuleModels.SKSS_5496);
            this.lstModules.Add(ModuleModels.SKSS_VIP50);
            this.lstModules.Add(ModuleModels.SKSS_VIPVCM);
            this.lstModules.Add(ModuleModels.SKSS_VIPRM);

            // SensitivityDays and SensitivityHolidays start empty rather than null.
            this.SensitivityDays = new List<Int16>();
            this.SensitivityHolidays = new SensitivityHolidaysCollection();

            // Both trouble arrays start as four zero bytes.
            this.systemTroubleOPGS = new Byte[4];
            this.systemTroubleCadence = new Byte[4];

        }

        #endregion

        #region Implements AbstractPanel - Public Properties

        public override int PanelID
        {
            get;
            set;
        }


        public override string Name { get; set; }

        /// <summary>
        /// Fixed to IFP100, which is the case in PanelFactory that constructs this class.
        /// </summary>
        public override PanelModels Model
        {
            get { return PanelModels.IFP100; }
        }

        public override bool IsAddressable
        {
            get { return true; }
        }

        #region Customer Panel Information

        public override string RulesetName
        {
            get { return RULESET_NAME; }
        }

        public override string OptionId { get; set; }

        public override Int16 OptionSum { get; set; }

        public override string OptionRevision { get; set; }

        public override string CustomerName { get; set; }

        public override string CustomerContact { get; set; }

        public override string CustomerAddress { get; set; }

        public override string CustomerCity { get; set; }

        public override string CustomerState { get; set; }

        public override string CustomerZip { get; set; }

        public override string CustomerPhone { get; set; }

        public override string CustomerPanelPhone1 { get; set; }

        public override string CustomerPanelPhone2 { get; set; }

        #endregion

        #region Panel Configuration

        public override bool AutoDSTEnabled { get; set; }

        public override int DstStartMonth { get; set; }

        public override int DstStartWeek { get; set; }

        public override int DstEndMonth { get; set; }

        public override int DstEndWeek { get; set; }

        public override int DisplayClockFormat { get; set; }

        public override bool BannerType { get; set; }

        public override string CustomBanner1 { get; set; }

        public override string CustomBanner2 { get; set; }

        public override bool PlexDoorEnabled { get; set; }

        public override int SLCProtocol { get; set; }

        /// <summary>
        /// Valid range is 0 to 250 inclusive under RS_SKIFP100, and the Tag text fills the
        /// OutOfRangeWithTag message. The setter itself accepts any int; the check applies only
        /// when validation runs with this ruleset.
        /// </summary>
        [RangeValidator(0, RangeBoundaryType.Inclusive, 250, RangeBoundaryType.Inclusive, MessageTemplateResourceType = typeof(GeneralValidation), MessageTemplateResourceName = "OutOfRangeWithTag", Ruleset = "RS_SKIFP100", Tag = "0 and 250")]
        public override int PrealarmSeconds { get; set; }

        /// <summary>
        /// Valid range is 0 to 90 inclusive, checked under the same ruleset.
        /// </summary>
        [RangeValidator(0, RangeBoundaryType.Inclusive, 90, RangeBoundaryType.Inclusive, MessageTemplateResourceType = typeof(GeneralValidation), MessageTemplateResourceName = "OutOfRangeWithTag", Ruleset = "RS_SKIFP100", Tag = "0 and 90")]
        public override int WaterFlowDelaySeconds { get; set; }

        public override bool SyncStrobesWhenSilenced { get; set; }

        public override int ClockSource { get; set; }

        public override bool AutoDisplayOldestEvent { get; set; }

        /// <summary>
        /// Valid range is 0 to 60 inclusive, checked under the same ruleset.
        /// </summary>
        [RangeValidator(0, RangeBoundaryType.Inclusive, 60, RangeBoundaryType.Inclusive, MessageTemplateResourceType = typeof(GeneralValidation), MessageTemplateResourceName = "OutOfRangeWithTag", Ruleset = "RS_SKIFP100", Tag = "0 and 60")]
        public override int LowACDelayHours { get; set; }

        public override DateTime AutoTestReportTime { get; set; }

        public override int AutoTestInterval { get; set; }

        public override int ReportEventsBy { get; set; }

        public override bool DayNightSensitivityEnabled { get; set; }

        public override DateTime DayStart { get; set; }

        public override DateTime NightStart { get; set; }

        public override int FireDrill { get; set; }

        public override int SysAux1 { get; set; }

        public override int SysAux2 { get; set; }

        public override string AltZnAuxName1 { get; set; }

        public override string AltZnAuxName2 { get; set; }

        public override List<Int16> SensitivityDays { get; set; }

        #endregion

        #region Sub-Categories (Collections)

        public override PhoneLineCollection PhoneLines { get; set; }

        public override ReportingAccountCollection ReportingAccounts { get; set; }

        public override ModuleCollection Modules { get; set; }

        public override PointCollection Points { get; set; }

        public override ZoneCollection Zones { get; set; }

        public override GroupCollection Groups { get; set; }

        public override TemplateCollection Templates { get; set; }

        public override VoiceCollection Voice { get; set; }

        public override OutputPatternCollection OutputPatterns { get; set; }

        public override SensitivityHolidaysCollection SensitivityHolidays { get; set; }

        #endregion

        #endregion

        #region Implements AbstractPanel - Read Only Properties

        /// <summary>
        /// These members have public setters despite the region name; XmlSerializer needs public
        /// setters to restore values on load.
        /// </summary>
        public override string ModelName { get; set; }

        public override string Version { get; set; }

        public override string FirmwareDate { get; set; }

        public override string FirmwareVersion { get; set; }

        public override int GatewayCount { get; set; }

        public override int ExpanderCount { get; set; }

        public override int AnnunciatorCount { get; set; }

        public override int DisplayCount { get; set; }

        public override int PowerSuppliesCount { get; set; }

        public override int LEDModulesCount { get; set; }

        public override int VoiceAmplifierCount { get; set; }

        public override int VCMCount { get; set; }

        public override int MicrophoneCount { get; set; }

        #endregion

        #region Implements AbstractPanel - Xml Ignored Properties

        /// <summary>
        /// Getter-only and XmlIgnore: the list is not stored in XML, and the constructor rebuilds
        /// it for each instance.
        /// </summary>
        [XmlIgnore]
        public override List<ModuleModels> LstAvailableModules
        {
            get { return this.lstModules; }
        }

        public override Byte[] systemTroubleOPGS { get; set; }

        public override Byte[] systemTroubleCadence { get; set; }

        public override Int16 userOpgEventType { get; set; }

        #endregion
    }
}
