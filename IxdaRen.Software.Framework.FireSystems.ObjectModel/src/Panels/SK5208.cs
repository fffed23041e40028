using System;
using System.Collections.Generic;

using Microsoft.Practices.EnterpriseLibrary.Validation.Validators;

using IxdaRen.Software.Framework.FireSystems.ObjectModel.Lang;
using System.Xml.Serialization;

namespace IxdaRen.Software.Framework.FireSystems.ObjectModel.Panels
{
    /// <summary>
    /// Class represents a 5208 class panel
    /// </summary>
    public class SK5208 : AbstractPanel
    {
        #region Const
        /// <summary>
        /// Zone count
        /// </summary>
        public const int ZONE_COUNT = 30;

        /// <summary>
        /// NAC Count
        /// </summary>
        public const int NAC_COUNT = 4;

        /// <summary>
        /// Cadence Count
        /// </summary>
        public const int CADENCE_COUNT = 8;

        /// <summary>
        /// Relay Count
        /// </summary>
        public const int RELAY_COUNT = 4;

        /// <summary>
        /// User count
        /// </summary>
        public const int USER_COUNT = 10;

        /// <summary>
        /// Account Count
        /// </summary>
        public const int ACCOUNT_COUNT = 4;

        /// <summary>
        /// Phone Line Count
        /// </summary>
        public const int PHONE_LINE_COUNT = 2;

        /// <summary>
        /// Max Annunciators
        /// </summary>
        public const int MAX_ANNUNCIATORS = 6;

        /// <summary>
        /// Max expanders
        /// </summary>
        public const Int32 MAX_EXPANDERS = 2;

        /// <summary>
        /// Max Status Displays
        /// </summary>
        public const Int32 MAX_STATUS_DISPLAYS = 8;

        /// <summary>
        /// Max Gateways
        /// </summary>
        public const Int32 MAX_GATEWAYS = 1;
        #endregion

        #region Constructor, Destructor and Public Methods

        /// <summary>
        /// Default Constructor
        /// </summary>
        public SK5208()
        {
            // This sets the shared static language state that every panel constructor writes.
            clsLang.vInitialize("en-US");
            PanelID = 1;
            Name = "Panel 1";
            // On this panel ReportingAccounts is created before the phone lines; neither depends
            // on the other.
            ReportingAccounts = new ReportingAccountCollection();
            PhoneLines = new PhoneLineCollection();
            // This panel gets exactly two plain phone lines, so callers can index them directly.
            for (int i = 0; i < SK5208.PHONE_LINE_COUNT; i++)
            {
                PhoneLines.Add(new PhoneLine());
            }
            Zones = new ZoneCollection();
            Nacs = new ConventionalNacCollection();
            // NACs are numbered from 1, so index i gets number i + 1, for example 1 to 4 for
            // NAC_COUNT = 4.
            for (int i = 0; i < SK5208.NAC_COUNT; i++)
            {
                Nacs.Add(new ConventionalNac(i + 1));
            }
            Relays = new ConventionalRelayCollection();
            // Relays are numbered from 1 in the same way: 1 to 4 for RELAY_COUNT = 4.
            for (int i = 0; i < SK5208.RELAY_COUNT; i++)
            {
                Relays.Add(new ConventionalRelay(i + 1));
            }
            OutputPatterns = new OutputPatternCollection();
            Modules = new ModuleCollection();
            // Only these three module models can be added to this conventional panel.
            lstModules = new List<ModuleModels>();
            lstModules.Add(ModuleModels.SKSS_5235);
            lstModules.Add(ModuleModels.SKSS_5280);
            lstModules.Add(ModuleModels.SKSS_5217);
        }
        #endregion

        #region Private Members
        /// <summary>
        /// This is the ruleset name used both by RulesetName and by the RangeValidator attributes,
        /// so changing it affects both.
        /// </summary>
        private const string RULESET_NAME = "RS_SK5208";
        private List<ModuleModels> lstModules;
        #endregion

        #region Public Properties
        /// <summary>
        /// Slot 1 Panel ID
        /// </summary>
        public override int PanelID
        {
            get;
            set;
        }

        /// <summary>
        /// Get Or Set Panel Name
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
            get { return PanelModels.SK5208; }
        }

        /// <summary>
        /// Is Addressable
        /// </summary>
        public override bool IsAddressable
        {
            // This is a conventional panel with fixed zones, NACs and relays rather than
            // addressable points.
            get { return false; }
        }

        /// <summary>
        /// Ruleset Name
        /// </summary>
        public override string RulesetName
        {
            get { return RULESET_NAME; }
        }

        /// <summary>
        /// Get Or Set Serial Number
        /// </summary>
        public override string SerialNumber
        {
            get;
            set;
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
        /// AC Loss Suppression Timeout
        /// </summary>
        [RangeValidator(0, RangeBoundaryType.Inclusive, 30, RangeBoundaryType.Inclusive, MessageTemplateResourceType = typeof(Resources.GeneralValidation), MessageTemplateResourceName = "OutOfRangeWithTag", Tag = "0 and 30", Ruleset = RULESET_NAME)]
        public override int NacShutdownMinutes
        {
            // Validation with the RS_SK5208 ruleset accepts 0 to 30 inclusive; the setter does not
            // enforce it.
            get;
            set;
        }

        /// <summary>
        /// Prealarm
        /// </summary>
        [RangeValidator(0, RangeBoundaryType.Inclusive, 250, RangeBoundaryType.Inclusive, MessageTemplateResourceType = typeof(Resources.GeneralValidation), MessageTemplateResourceName = "OutOfRangeWithTag", Tag = "0 and 250", Ruleset = RULESET_NAME)]
        public override int PrealarmSeconds
        {
            // Accepts 0 to 250 inclusive under this panel's ruleset.
            get;
            set;
        }

        /// <summary>
        /// Low AC Delay
        /// </summary>
        [RangeValidator(0, RangeBoundaryType.Inclusive, 60, RangeBoundaryType.Inclusive, MessageTemplateResourceType = typeof(Resources.GeneralValidation), MessageTemplateResourceName = "OutOfRangeWithTag", Tag = "0 and 60", Ruleset = RULESET_NAME)]
        public override int LowACDelayHours
        {
            // Accepts 0 to 60 inclusive under this panel's ruleset.
            get;
            set;
        }

        /// <summary>
        /// Plex Door
        /// </summary>
        public override bool PlexDoorEnabled
        {
            get;
            set;
        }

        /// <summary>
        /// Sound Prealarm
        /// </summary>
        public override bool SoundPrealarm
        {
            get;
            set;
        }

        /// <summary>
        /// Latch Waterflow
        /// </summary>
        public override bool LatchWaterflow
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
        /// <summary>
        /// Display Time
        /// </summary>
        public override bool DisplayTime
        {
            get;
            set;
        }
        /// <summary>
        /// Display Date
        /// </summary>
        public override bool DisplayDate
        {
            get;
            set;
        }
        /// <summary>
        /// Dead Front Enabled
        /// </summary>
        public override bool DeadFrontEnabled
        {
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
        /// Clock Source
        /// </summary>
        public override int ClockSource
        {
            get;
            set;
        }
        /// <summary>
        /// Automatic Daylight Savings Time enabled
        /// </summary>
        public override bool AutoDSTEnabled
        {
            get;
            set;
        }
        /// <summary>
        /// Daylight Savings Time Start Month
        /// </summary>
        public override int DstStartMonth
        {
            get;
            set;
        }
        /// <summary>
        /// Daylight Savings Time Start Week
        /// </summary>
        public override int DstStartWeek
        {
            get;
            set;
        }
        /// <summary>
        /// Daylight Savings Time End Month
        /// </summary>
        public override int DstEndMonth
        {
            get;
            set;
        }
        /// <summary>
        /// Daylight Savings Time End Week
        /// </summary>
        public override int DstEndWeek
        {
            get;
            set;
        }

        /// <summary>
        /// Public access to the Reporting account list.
        /// </summary>
        public override ReportingAccountCollection ReportingAccounts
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
        /// Report Walk Test
        /// </summary>
        public override int ReportWalkTest
        {
            get;
            set;
        }

        /// <summary>
        /// 3:1 Fire
        /// </summary>
        public override int ThreeOneFire
        {
            get;
            set;
        }
        /// <summary>
        /// 3:1 Fire Alarm Restore
        /// </summary>
        public override int ThreeOneAlarmRestore
        {
            get;
            set;
        }
        /// <summary>
        /// 3:1 Supervisory
        /// </summary>
        public override int ThreeOneSupervisory
        {
            get;
            set;
        }
        /// <summary>
        /// 3:1 Restore
        /// </summary>
        public override int ThreeOneRestore
        {
            get;
            set;
        }
        /// <summary>
        /// 3:1 Trouble
        /// </summary>
        public override int ThreeOneTrouble
        {
            get;
            set;
        }
        /// <summary>
        /// 3:1 Open/Close
        /// </summary>
        public override int ThreeOneOpenClose
        {
            get;
            set;
        }
        /// <summary>
        /// 3:1 Access Events
        /// </summary>
        public override int ThreeOneAccessEvents
        {
            get;
            set;
        }
        /// <summary>
        /// 3:1 Test
        /// </summary>
        public override int ThreeOneTest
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
        /// Public access to the NAC list.
        /// </summary>
        public override ConventionalNacCollection Nacs
        {
            get;
            set;
        }

        /// <summary>
        /// Public access to the Relay list.
        /// </summary>
        public override ConventionalRelayCollection Relays
        {
            get;
            set;
        }

        /// <summary>
        /// Public access to the Output Pattern list.
        /// </summary>
        public override OutputPatternCollection OutputPatterns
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
        /// Gateway Modules
        /// </summary>
        public override int GatewayCount
        {
            get;
            set;
        }

        /// <summary>
        /// Expanders
        /// </summary>
        public override int ExpanderCount
        {
            get;
            set;
        }

        /// <summary>
        /// Annunciator Modules
        /// </summary>
        public override int AnnunciatorCount
        {
            get;
            set;
        }

        /// <summary>
        /// Status Displays
        /// </summary>
        public override int DisplayCount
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
            get
            {
                // The internal list is returned directly and is not serialized because the
                // constructor rebuilds it.
                return lstModules;
            }
        }
        #endregion

        #region Enumerated types
        /// <summary>
        /// Enums for Max Length Constants
        /// </summary>
        public enum MaxLengthConstants : int
        {
            /// <summary>
            /// Phone numbers and zone names are limited to 16 characters here, shorter than on the
            /// addressable panels.
            /// </summary>
            PHNUM_MAXLENGTH = 16,
            ZNAME_MAXLENGTH = 16
        }
        #endregion

    }
}
