using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Xml.Serialization;

using Microsoft.Practices.EnterpriseLibrary.Validation;
using Microsoft.Practices.EnterpriseLibrary.Validation.Validators;

using IxdaRen.Software.Framework.FireSystems.ObjectModel.Lang;

namespace IxdaRen.Software.Framework.FireSystems.ObjectModel.Panels
{
    /// <summary>
    /// Class represents a 5808 class panel
    /// </summary>
    public class SK5808 : AbstractPanel
    {
        #region Const
        /// <summary>
        /// Phone line list count
        /// </summary>
        public const int PHONE_LINE_COUNT = 2;

        /// <summary>
        /// Zone list count
        /// </summary>
        public const int ZONE_COUNT = 125;

        /// <summary>
        /// Group list count
        /// </summary>
        public const int GROUP_COUNT = 250;

        /// <summary>
        /// Voice List count
        /// </summary>
        public const int MAX_VOICE_COMMANDS = 8;

        /// <summary>
        /// Annunciator count
        /// </summary>
        public const int MAX_ANNUNCIATORS = 9;

        /// <summary>
        /// Modules
        /// </summary>
        public const int MAX_MODULES = 31;

        /// <summary>
        /// Expanders
        /// </summary>
        public const Int32 MAX_EXPANDERS = 8;

        /// <summary>
        /// Gateways
        /// </summary>
        public const Int32 MAX_GATEWAYS = 2;

        /// <summary>
        /// Power Supplies
        /// </summary>
        public const Int32 MAX_POWERSUPPLIES = 8;

        /// <summary>
        /// LED Modules
        /// </summary>
        public const Int32 MAX_LEDMODULES = 8;

        /// <summary>
        /// Voice Amplifier
        /// </summary>
        public const Int32 MAX_VOICEAMPLIFIER = 8;

        /// <summary>
        /// VCM_
        /// </summary>
        public const Int32 MAX_VCM = 1;

        /// <summary>
        /// Micorphone count
        /// </summary>
        public const Int32 MAX_MICROPHONE = 2;       

        /// <summary>
        /// Validation ruleset name
        /// </summary>
        private const string RULESET_NAME = "RS_SK5808";

        #endregion

        #region Constructor, Destructor and Public Methods

        /// <summary>
        /// Default Constructor
        /// </summary>
        public SK5808()
        {
            // Every constructor call re-initializes the shared static language state in clsLang,
            // so the last panel built sets the culture for all localized lookups.
            clsLang.vInitialize("en-US");
            // New panels start as panel 1 with a matching default name; callers loading a saved
            // configuration overwrite both.
            PanelID = 1;
            Name = "Panel 1";

            // The phone line collection is created here and filled with exactly PHONE_LINE_COUNT
            // entries, so callers can index lines 0 and 1 without checking the count first.
            PhoneLines = new PhoneLineCollection();
            for (int i = 0; i < SK5808.PHONE_LINE_COUNT; i++)
            {
                PhoneLines.Add(new PhoneLine5820());
            }
            // Each collection is created empty so serialization and UI binding never meet a null
            // list on a new panel.
            ReportingAccounts = new ReportingAccountCollection();
            Modules = new ModuleCollection();
            Zones = new ZoneCollection();
            Groups = new GroupCollection();
            Points = new PointCollection();
            // This list fixes which module models may be added to this panel; its order is the
            // order offered to callers through LstAvailableModules.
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
            // SensitivityDays and SensitivityHolidays start empty, which means no day or holiday
            // has been chosen.
            SensitivityDays = new List<Int16>();
            SensitivityHolidays = new SensitivityHolidaysCollection();

            // Both trouble arrays hold four bytes each. Code that reads them by index relies on
            // that length, so a setter that assigns a shorter array can cause index errors later.
            systemTroubleOPGS = new byte[4];
            systemTroubleCadence = new byte[4];
        }
        #endregion

        #region Properties

        /// <summary>
        /// Enums for Max Length Constants
        /// </summary>
        public enum MaxLengthConstants : int
        {
            /// <summary>
            /// These are the maximum lengths, in characters, of zone names and phone numbers on
            /// this panel.
            /// </summary>
            ZNAME_MAXLENGTH = 20,
            PHNUM_MAXLENGTH = 40
        }

        /// <summary>
        /// Enums for Min and Max Constants
        /// </summary>
        public enum MinMaxConstants : int
        {
            /// <summary>
            /// The heat sensitivity upper bound depends on the loop protocol: 190 for one device
            /// family and 150 for the other, with a shared minimum of 135.
            /// </summary>
            MIN_HEATSENS = 135,
            MAX_HEATSENS_FCAN = 190,
            MAX_HEATSENS_HOCHIKI = 150,
            MIN_MICROGAIN = 1,
            MAX_MICROGAIN = 10
        }

        /// <summary>
        /// This list is exposed read-only through LstAvailableModules and is filled once in the
        /// constructor.
        /// </summary>
        private List<ModuleModels> lstModules;

        /// <summary>
        /// Panel ID
        /// </summary>
        public override Int32 PanelID
        {
            get;
            set;
        }

        /// <summary>
        /// Our panel object will contain its name.
        /// </summary>
        public override string Name
        {
            get;
            set;
        }

        /// <summary>
        /// Panel Model
        /// </summary>
        public override PanelModels Model
        {
            // The model is fixed per class, so nothing can set it and it is left out of the saved
            // settings.
            get { return PanelModels.SK5808; }
        }

        /// <summary>
        /// Used to determine the panel type.
        /// </summary>
        public override bool IsAddressable
        {
            // This panel works with addressable devices, unlike the conventional SK5208.
            get { return true; }
        }

        /// <summary>
        /// Ruleset Name
        /// </summary>
        public override string RulesetName
        {
            // This name must match the Ruleset value on the RangeValidator attributes below, or
            // validating with it checks none of those ranges.
            get { return RULESET_NAME; }
        }

        /// <summary>
        /// Option ID
        /// </summary>
        public override string OptionId
        {
            get;
            set;
        }

        /// <summary>
        /// Option Sum
        /// </summary>
        public override Int16 OptionSum
        {
            get;
            set;
        }

        /// <summary>
        /// Option Revision
        /// </summary>
        public override string OptionRevision
        {
            get;
            set;
        }

        /// <summary>
        /// Customer Nam
        /// </summary>
        public override string CustomerName
        {
            get;
            set;
        }

        /// <summary>
        /// Customer Contact
        /// </summary>
        public override string CustomerContact
        {
            get;
            set;
        }

        /// <summary>
        /// Customer Address
        /// </summary>
        public override string CustomerAddress
        {
            get;
            set;
        }

        /// <summary>
        /// Customer City
        /// </summary>
        public override string CustomerCity
        {
            get;
            set;
        }

        /// <summary>
        /// Customer State
        /// </summary>
        public override string CustomerState
        {
            get;
            set;
        }

        /// <summary>
        /// Customer Zip
        /// </summary>
        public override string CustomerZip
        {
            get;
            set;
        }

        /// <summary>
        /// Customer Phone
        /// </summary>
        public override string CustomerPhone
        {
            get;
            set;
        }

        /// <summary>
        /// Customer Panel Phone 1
        /// </summary>
        public override string CustomerPanelPhone1
        {
            get;
            set;
        }



        /// <summary>
        /// Customer Panel Phone 2
        /// </summary>
        public override string CustomerPanelPhone2
        {
            get;
            set;
        }


        #region Time
        /// <summary>
        /// Automatic Day Light Savings
        /// </summary>
        public override Boolean AutoDSTEnabled
        {
            get;
            set;
        }

        /// <summary>
        /// Day Light Saving Month That DST Starts
        /// </summary>
        public override int DstStartMonth
        {
            get;
            set;
        }

        /// <summary>
        ///  Day Light Saving Week That DST Starts
        /// </summary>
        public override int DstStartWeek
        {
            get;
            set;
        }

        /// <summary>
        ///  Day Light Savings End Month
        /// </summary>
        public override int DstEndMonth
        {
            get;
            set;
        }

        /// <summary>
        ///  Day Light Saving End week
        /// </summary>
        public override int DstEndWeek
        {
            get;
            set;
        }

      
        #endregion

        #region Display
        /// <summary>
        /// Display Clock Format
        /// </summary>
        public override Int32 DisplayClockFormat
        {
            get;
            set;
        }
        /// <summary>
        /// Types of Banners Displayed
        /// </summary>
        public override Boolean BannerType
        {
            get;
            set;
        }

        /// <summary>
        /// Custome Banner Line 1
        /// </summary>
        public override string CustomBanner1
        {
            get;
            set;
        }
        /// <summary>
        /// Custome Banner Line 2
        /// </summary>
        public override string CustomBanner2
        {
            get;
            set;
        }
        #endregion

        #region System
        /// <summary>
        /// Plex Door Enabled is Open
        /// </summary>
        public override Boolean PlexDoorEnabled
        {
            get;
            set;
        }

        /// <summary>
        /// SLC Protocol Enabled
        /// </summary>
        public override Int32 SLCProtocol
        {
            get;
            set;
        }   
        
        /// <summary>
        /// Prealarm(Seconds)
        /// </summary>
        [RangeValidator(0, RangeBoundaryType.Inclusive, 250, RangeBoundaryType.Inclusive, MessageTemplateResourceType = typeof(Resources.GeneralValidation), MessageTemplateResourceName = "OutOfRangeWithTag", Tag = "0 and 250", Ruleset = RULESET_NAME)]
        public override Int32 PrealarmSeconds
        {
            // Validation with the RS_SK5808 ruleset accepts values from 0 to 250 inclusive. The
            // property itself stores any int, so out-of-range values are caught only when
            // validation runs.
            get;
            set;
        }

        /// <summary>
        /// Waterflow Delay (Seconds)
        /// </summary>
        [RangeValidator(0, RangeBoundaryType.Inclusive, 90, RangeBoundaryType.Inclusive, MessageTemplateResourceType = typeof(Resources.GeneralValidation), MessageTemplateResourceName = "OutOfRangeWithTag", Tag = "0 and 90", Ruleset = RULESET_NAME)]
        public override Int32 WaterFlowDelaySeconds
        {
            // Accepts 0 to 90 inclusive under this panel's ruleset; the setter does not enforce
            // it.
            get;
            set;
        }

        /// <summary>
        /// Strobes Always On
        /// </summary>
        public override Boolean SyncStrobesWhenSilenced
        {
            get;
            set;

        }

        /// <summary>
        /// Clock Source
        /// </summary>
        public override Int32 ClockSource
        {
            get;
            set;
        }

        /// <summary>
        /// Auto Show Alarms
        /// </summary>
        public override Boolean AutoDisplayOldestEvent
        {
            get;
            set;
        }

        /// <summary>
        /// Low AC Delay (Hours)
        /// </summary>
        [RangeValidator(0, RangeBoundaryType.Inclusive, 60, RangeBoundaryType.Inclusive, MessageTemplateResourceType = typeof(Resources.GeneralValidation), MessageTemplateResourceName = "OutOfRangeWithTag", Tag = "0 and 60", Ruleset = RULESET_NAME)]
        public override Int32 LowACDelayHours
        {
            // Accepts 0 to 60 inclusive under this panel's ruleset; the setter does not enforce
            // it.
            get;
            set;
        }

        /// <summary>
        /// Auto Test Report Time
        /// </summary>
        public override DateTime AutoTestReportTime
        {
            get;
            set;
        }

        /// <summary>
        /// Auto Test (Days)
        /// </summary>
        public override Int32 AutoTestInterval
        {
            get;
            set;
        }

        /// <summary>
        /// Report Events By
        /// </summary>
        public override Int32 ReportEventsBy
        {
            get;
            set;
        }

        /// <summary>
        /// Day/Night Sensitivity
        /// </summary>
        public override Boolean DayNightSensitivityEnabled
        {
            get;
            set;
        }

        /// <summary>
        /// Day Start
        /// </summary>
        public override DateTime DayStart
        {
            get;
            set;
        }

        /// <summary>
        /// Night Start
        /// </summary>
        public override DateTime NightStart
        {
            get;
            set;
        }
        /// <summary>
        /// Fire Drill
        /// </summary>
        public override Int32 FireDrill
        {
            get;
            set;
        }

        /// <summary>
        /// System AUX1
        /// </summary>
        public override Int32 SysAux1
        {
            get;
            set;
        }

        /// <summary>
        /// System AUX2
        /// </summary>
        public override Int32 SysAux2
        {
            get;
            set;
        }

        /// <summary>
        /// Alternate Zone AUX Name 1
        /// </summary>
        public override string AltZnAuxName1
        {
            get;
            set;
        }

        /// <summary>
        /// Alternate Zone AUX Name 2
        /// </summary>
        public override string AltZnAuxName2
        {
            get;
            set;
        }


        /// <summary>
        /// System Troubles Sounder Programming
        /// </summary>
        public override byte[] systemTroubleOPGS { get; set; }

        /// <summary>
        /// System Troubles Cadence
        /// </summary>
        public override byte[] systemTroubleCadence { get; set; }

        #endregion

        /// <summary>
        /// User Op Gs Sounder Programming
        /// </summary>
        public override Int16 userOpgEventType { get; set; }


        /// <summary>
        /// Sensitivity Days
        /// </summary>
        public override List<Int16> SensitivityDays
        {
            get;
            set;
        }

        /// <summary>
        /// Public access to the phone line list.
        /// </summary>
        public override PhoneLineCollection PhoneLines
        {
            get;
            set;
        }

        /// <summary>
        /// Notifcation Accounts
        /// </summary>
        public override ReportingAccountCollection ReportingAccounts
        {
            get;
            set;
        }

        /// <summary>
        /// Public access to the module list.
        /// </summary>
        public override ModuleCollection Modules
        {
            get;
            set;
        }

        /// <summary>
        /// Public access to the point list.
        /// </summary>
        public override PointCollection Points
        {
            get;
            set;
        }

        /// <summary>
        /// Public access to the zone list.
        /// </summary>
        public override ZoneCollection Zones
        {
            get;
            set;
        }

        /// <summary>
        /// Public access to the Group list.
        /// </summary>
        public override GroupCollection Groups
        {
            get;
            set;
        }

        /// <summary>
        /// Templates
        /// </summary>
        public override TemplateCollection Templates
        {
            get;
            set;
        }

        /// <summary>
        /// Voice Commands
        /// </summary>
        public override VoiceCollection Voice
        {
            get;
            set;
        }

        /// <summary>
        /// Output Patterns
        /// </summary>
        public override OutputPatternCollection OutputPatterns
        {
            get;
            set;
        }

        /// <summary>
        /// Sensitivity Holidays
        /// </summary>
        public override SensitivityHolidaysCollection SensitivityHolidays
        {
            get;
            set;
        }

        /// <summary>
        /// Get Or Set Model Name
        /// </summary>
        public override string ModelName
        {
            get;
            set;
        }

        /// <summary>
        /// Get Or Set Firmware Version
        /// </summary>
        public override String Version
        {
            get ;
            set ;
        }

        /// <summary>
        /// Get Or Set Firmware Date
        /// </summary>
        public override String FirmwareDate
        {
            get;
            set;
        }
        /// <summary>
        /// Get Or Set Firmware Version
        /// </summary>
        public override string FirmwareVersion
        {
            get;
            set;
        }

        /// <summary>
        /// Get Or Set GatewayCount
        /// </summary>
        public override Int32 GatewayCount
        {
            get;
            set;
        }

        /// <summary>
        /// Get Or Set Expander Count
        /// </summary>
        public override Int32 ExpanderCount
        {
            get;
            set;
        }

        /// <summary>
        /// Annunciator Count
        /// </summary>
        public override int AnnunciatorCount
        {
            get;
            set;
        }

        /// <summary>
        /// Get Or Set Display Count
        /// </summary>
        public override Int32 DisplayCount
        {
            get;
            set;
        }

        /// <summary>
        /// Get Or Set Power Supply Count
        /// </summary>
        public override Int32 PowerSuppliesCount
        {
            get;
            set;
        }

        /// <summary>
        /// Get Or Set LED Module Count
        /// </summary>
        public override Int32 LEDModulesCount
        {
            get;
            set;
        }

        /// <summary>
        /// Get Or Set Voice Amplifier Count
        /// </summary>
        public override Int32 VoiceAmplifierCount
        {
            get;
            set;
        }

        /// <summary>
        /// Get Or Set VCM Count
        /// </summary>
        public override Int32 VCMCount
        {
            get;
            set;
        }

        /// <summary>
        /// Get Or Set Microphone Count
        /// </summary>
        public override Int32 MicrophoneCount
        {
            get;
            set;
        }

        /// <summary>
        /// Module Model List
        /// </summary>
        [XmlIgnore]
        public override List<ModuleModels> LstAvailableModules
        {
            // The caller gets the internal list itself, so anything it adds or removes changes the
            // modules this panel offers. XmlIgnore keeps it out of the saved file because the
            // constructor rebuilds it.
            get
            {
                return lstModules;
            }
        }


        #endregion
    }
}
