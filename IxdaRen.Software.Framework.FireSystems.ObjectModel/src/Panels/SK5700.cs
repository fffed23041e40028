/*
 * Describes the SK5700 panel model as a configuration object that derives from AbstractPanel,
 * using auto-properties, fixed model data and Enterprise Library range rules. The constructor sets
 * a default identity, two phone lines, empty collections for modules, zones, groups, points,
 * reporting accounts and sensitivity holidays, the list of module models offered, and two
 * four-byte arrays. Values assigned later are kept without checks. The range attributes are
 * enforced only when a validator runs under the ruleset that RulesetName returns.
 * LstAvailableModules returns the constructor's list and is skipped by XmlSerializer.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using Microsoft.Practices.EnterpriseLibrary.Validation;
using Microsoft.Practices.EnterpriseLibrary.Validation.Validators;
using IxdaRen.Software.Framework.FireSystems.ObjectModel.Resources;
using IxdaRen.Software.Framework.FireSystems.ObjectModel.Lang;

namespace IxdaRen.Software.Framework.FireSystems.ObjectModel.Panels
{
    public class SK5700 : AbstractPanel
    {
        /// <summary>
        /// The bounds are enum members and need a cast to compare with an int; for example,
        /// (int)MinMaxConstants.MAX_MICROGAIN is 10. The two heat upper bounds, 190 and 150, both
        /// sit above the shared lower bound of 135.
        /// </summary>
        public enum MinMaxConstants
        {
            MIN_HEATSENS = 135,
            MAX_HEATSENS_FCAN = 190,
            MAX_HEATSENS_HOCHIKI = 150,
            MIN_MICROGAIN = 1,
            MAX_MICROGAIN = 10,
        }

        /// <summary>
        /// Maximum string lengths are 20 and 40. This class does not enforce them on any string
        /// property, so longer text is stored as given.
        /// </summary>
        public enum MaxLengthConstants
        {
            ZNAME_MAXLENGTH = 20,
            PHNUM_MAXLENGTH = 40
        }

        /// <summary>
        /// Public consts are compiled into the assemblies that use them, so a change here needs
        /// those callers rebuilt. PHONE_LINE_COUNT also fixes how many phone lines the constructor
        /// creates.
        /// </summary>
        public const int PHONE_LINE_COUNT = 2;
        public const int ZONE_COUNT = 125;
        public const int GROUP_COUNT = 250;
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
        /// Every RangeValidator below names this ruleset, so validation under a different name
        /// skips their range checks. RulesetName exposes this value to callers.
        /// </summary>
        private const string RULESET_NAME = "RS_SK5700";

        #region Constructors
        /// <summary>
        /// base() completes before this body runs, so the assignments here set a new panel's
        /// starting state. Each construction also calls clsLang.vInitialize with the fixed culture
        /// "en-US".
        /// </summary>
        public SK5700()
            : base()
        {
            IxdaRen.Software.Framework.FireSystems.ObjectModel.Lang.clsLang.vInitialize("en-US");
            PanelID = 1;
            Name = "Panel 1";

            // With PHONE_LINE_COUNT at 2, the loop adds two separate PhoneLine5820 instances at
            // indices 0 and 1.
            PhoneLines = new PhoneLineCollection();
            for (int i = 0; i < SK5700.PHONE_LINE_COUNT; ++i)
                PhoneLines.Add(new PhoneLine5820());
            ReportingAccounts = new ReportingAccountCollection();

            Modules = new ModuleCollection();
            Zones = new ZoneCollection();
            Groups = new GroupCollection();
            Points = new PointCollection();

            // These eleven module models, in this order, make up the list LstAvailableModules
            // returns.
            lstModules = new List<ModuleModels>();
            lstModules.Add(ModuleModels.SKSS_RA1K);
            lstModules.Add(ModuleModels.SKSS_RA100);
            lstModules.Add(ModuleModels.SKSS_5865);
            lstModules.Add(ModuleModels.SKSS_INTSLC);
            lstModules.Add(ModuleModels.SKSS_5880);
            lstModules.Add(ModuleModels.SKSS_5824);
            lstModules.Add(ModuleModels.SKSS_RPS1K);
            lstModules.Add(ModuleModels.SKSS_5496);
            lstModules.Add(ModuleModels.SKSS_VIP50);
            lstModules.Add(ModuleModels.SKSS_VIPVCM);
            lstModules.Add(ModuleModels.SKSS_VIPRM);

            SensitivityDays = new List<short>();
            SensitivityHolidays = new SensitivityHolidaysCollection();


            // Both arrays start as four zero bytes, but their setters accept an array of any
            // length, so four elements are guaranteed only until a set.
            systemTroubleOPGS = new byte[4];
            systemTroubleCadence = new byte[4];
        }
        #endregion

        #region Attributes
        /// <summary>
        /// The constructor fills this list once and nothing here replaces it, so
        /// LstAvailableModules always returns this instance.
        /// </summary>
        private List<ModuleModels> lstModules;
        #endregion

        #region Properties
        /// <summary>
        /// PanelID and Name start as 1 and "Panel 1" from the constructor, and their setters store
        /// any value.
        /// </summary>
        public override int PanelID { get; set; }
        public override string Name { get; set; }
        /// <summary>
        /// Model and IsAddressable are getter-only with fixed results, so every SK5700 instance
        /// reports the same values.
        /// </summary>
        public override PanelModels Model { get { return PanelModels.SK5700; } }
        public override bool IsAddressable { get { return true; } }

        public override string RulesetName { get { return RULESET_NAME; } }

        public override string OptionId { get; set; }
        public override short OptionSum { get; set; }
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
        /// This inclusive rule is checked only when validation runs with this class's ruleset. 0
        /// and 250 pass, while -1 or 251 fails with the OutOfRangeWithTag message from
        /// GeneralValidation, filled in with the tag text. The setter itself takes any int.
        /// </summary>
        [RangeValidator(0, RangeBoundaryType.Inclusive, 250, RangeBoundaryType.Inclusive,
          MessageTemplateResourceType = typeof(GeneralValidation),
          MessageTemplateResourceName = "OutOfRangeWithTag", Tag = "0 and 250",
          Ruleset = RULESET_NAME)]
        public override int PrealarmSeconds { get; set; }

        /// <summary>
        /// The bounds here are 0 to 90, so 90 passes and 91 fails.
        /// </summary>
        [RangeValidator(0, RangeBoundaryType.Inclusive, 90, RangeBoundaryType.Inclusive,
          MessageTemplateResourceType = typeof(GeneralValidation),
          MessageTemplateResourceName = "OutOfRangeWithTag", Tag = "0 and 90",
          Ruleset = RULESET_NAME)]
        public override int WaterFlowDelaySeconds { get; set; }

        public override bool SyncStrobesWhenSilenced { get; set; }

        public override int ClockSource { get; set; }

        public override bool AutoDisplayOldestEvent { get; set; }

        /// <summary>
        /// The bounds here are 0 to 60, so 60 passes and 61 fails.
        /// </summary>
        [RangeValidator(0, RangeBoundaryType.Inclusive, 60, RangeBoundaryType.Inclusive,
          MessageTemplateResourceType = typeof(GeneralValidation),
          MessageTemplateResourceName = "OutOfRangeWithTag", Tag = "0 and 60",
          Ruleset = RULESET_NAME)]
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

        public override List<short> SensitivityDays { get; set; }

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

        #region Read-Only Properties
        /// <summary>
        /// All of these properties have public setters, so counts such as AnnunciatorCount keep
        /// whatever is assigned. No code in this class compares them with MAX_ANNUNCIATORS or the
        /// other MAX_ constants.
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

        /// <summary>
        /// Without XmlIgnore, XmlSerializer would write this getter-only List and, on reading, add
        /// the saved entries to the list the constructor already filled, doubling the eleven
        /// models. The getter returns the field itself, so edits a caller makes to the returned
        /// list change this panel's list.
        /// </summary>
        [XmlIgnore]
        public override List<ModuleModels> LstAvailableModules { get { return lstModules; } }
        #endregion

        #region custom OPG properties
        //Settable custom OPG properties
        public override byte[] systemTroubleOPGS { get; set; }
        /// <summary>
        /// This array starts as four zero bytes, like systemTroubleOPGS. userOpgEventType gets no
        /// constructor value and starts at 0.
        /// </summary>
        public override byte[] systemTroubleCadence { get; set; }
        public override short userOpgEventType { get; set; }

        #endregion
    }
}
