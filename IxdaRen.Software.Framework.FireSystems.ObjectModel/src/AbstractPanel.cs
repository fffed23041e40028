using System;
using System.Collections.Generic;
using System.Net;
using System.Xml.Serialization;
using IxdaRen.Software.Framework.FireSystems.ObjectModel.Lang;
using Microsoft.Practices.EnterpriseLibrary.Validation.Validators;
namespace IxdaRen.Software.Framework.FireSystems.ObjectModel
{
    /// <summary>
    /// Base panel object from which all concrete panel classes need to derive.
    /// </summary>
    public abstract class AbstractPanel : ICloneable
    {
        #region drop-down menu-related
        
        /// <summary>
        /// The option enums below are numbered implicitly from 0 in declaration order. Their
        /// integer values are what the option lists hand back as selected values. Inserting or
        /// reordering members shifts every later value and changes which label goes with each
        /// stored number.
        /// </summary>
        public enum ReportWalkTestOptionsEnum
        {
            SKSS_NO, 
            SKSS_BYZONE, 
        }
        [XmlIgnore]
        public virtual List<KeyValuePair<String, int>> ReportWalkTestOptions
        {
            // Getter-only and rebuilt on each access, so the list always reflects the current
            // localization. Derived panels may override it to offer a different set.
            get { return PopulateListWithEnum(typeof (ReportWalkTestOptionsEnum)); }
        }

        public enum ClockDisplayFormatsEnum
        {
            SKSS_AMPM,
            SKSS_MILITARY
        }
        [XmlIgnore]
        public virtual List<KeyValuePair<String, int>> ClockDisplayFormats
        {
            get { return PopulateListWithEnum(typeof(ClockDisplayFormatsEnum)); }
        }

        public enum ClockSourceOptionsEnum
        {
            SKSS_60HZ,
            SKSS_50HZ,
            SKSS_INTERNALCLOCK
        }
        [XmlIgnore]
        public virtual List<KeyValuePair<String, int>> ClockSourceOptions
        {
            get { return PopulateListWithEnum(typeof(ClockSourceOptionsEnum)); }
        }

        public enum DstWeekOptionsEnum
        {
            SKSS_FIRSTSUNDAY, 
            SKSS_SECONDSUNDAY, 
            SKSS_THIRDSUNDAY, 
            SKSS_FOURTHSUNDAY, 
            SKSS_LASTSUNDAY,
        }
        /// <summary>
        /// Both DST week lists are built from the same enum, but each getter returns its own list
        /// instance. Controls bound to the start list and the end list therefore do not share one
        /// list object.
        /// </summary>
        [XmlIgnore]
        public virtual List<KeyValuePair<String, int>> LstStartWeekOptions
        {
            get { return PopulateListWithEnum(typeof(DstWeekOptionsEnum)); }
        }
        [XmlIgnore]
        public virtual List<KeyValuePair<String, int>> LstEndWeekOptions
        {
            get { return PopulateListWithEnum(typeof(DstWeekOptionsEnum)); }
        }

        public enum DstMonthOptionsEnum
        {
            SKSS_JAN,
            SKSS_FEB,
            SKSS_MAR,
            SKSS_APR,
            SKSS_MAY,
            SKSS_JUN,
            SKSS_JUL,
            SKSS_AUG,
            SKSS_SEP,
            SKSS_OCT,
            SKSS_NOV,
            SKSS_DEC,
        }
        /// <summary>
        /// As with the week lists, start and end month lists come from one enum but are separate
        /// instances. The months map to 0 for January through 11 for December, not 1 through 12.
        /// </summary>
        [XmlIgnore]
        public virtual List<KeyValuePair<String, int>> LstStartMonthOptions
        {
            get { return PopulateListWithEnum(typeof(DstMonthOptionsEnum)); }
        }
        [XmlIgnore]
        public virtual List<KeyValuePair<String, int>> LstEndMonthOptions
        {
            get { return PopulateListWithEnum(typeof(DstMonthOptionsEnum)); }
        }

        /// <summary>
        /// Fifteen members, numbered 0 through 14, so the last entry, SKSS_E, has the value 14.
        /// </summary>
        public enum EventCodesOptionsEnum
        {
            SKSS_0,
            SKSS_1,
            SKSS_2,
            SKSS_3,
            SKSS_4,
            SKSS_5,
            SKSS_6,
            SKSS_7,
            SKSS_8,
            SKSS_9,
            SKSS_A,
            SKSS_B,
            SKSS_C,
            SKSS_D,
            SKSS_E
        }
        [XmlIgnore]
        public virtual List<KeyValuePair<String, int>> EventCodesOptions
        {
            get { return PopulateListWithEnum(typeof(EventCodesOptionsEnum)); }
        }

        /// <summary>
        /// SKSS_DEFAULT is 0 and SKSS_DEFAULT2 is 7. The two default entries are distinct values,
        /// and reordering the members in between changes both the values and the labels paired with
        /// them.
        /// </summary>
        public enum VoiceCommandsEnum
        {
            SKSS_DEFAULT,
            SKSS_TROUBLE,
            SKSS_SUPERVISORY,
            SKSS_PREALARM,
            SKSS_AUX2,
            SKSS_AUX1,
            SKSS_FIRE,
            SKSS_DEFAULT2
        }
        [XmlIgnore]
        public virtual List<KeyValuePair<String, int>> VoiceCommandOptions
        {
            get { return PopulateListWithEnum(typeof(VoiceCommandsEnum)); }
        }

        /// <summary>
        /// SKSS_FSCAN is 0 and SKSS_HOCHIKI is 1. These are the values offered by
        /// SLCProtocolOptions for the int SLCProtocol setting.
        /// </summary>
        public enum SLCProtocolOptionsEnum
        {
            SKSS_FSCAN,
            SKSS_HOCHIKI
        }
        [XmlIgnore]
        public virtual List<KeyValuePair<String, int>> SLCProtocolOptions
        {
            get { return PopulateListWithEnum(typeof(SLCProtocolOptionsEnum)); }
        }

        /// <summary>
        /// SKSS_BYPOINT is 0 and SKSS_BYZONE is 1. These are the values offered by
        /// ReportEventsOptions for the int ReportEventsBy setting.
        /// </summary>
        public enum ReportEventsByEnum
        {
            SKSS_BYPOINT,
            SKSS_BYZONE 
        }
        [XmlIgnore]
        public virtual List<KeyValuePair<String, int>> ReportEventsOptions
        {
            get { return PopulateListWithEnum(typeof (ReportEventsByEnum)); }
        }

        /// <summary>
        /// Twenty-two patterns numbered 0 through 21. The zone-coded entries run from 5 for zone 1
        /// to 12 for zone 8, so the zone number equals the value minus 4.
        /// </summary>
        public enum SyslAlarmPatternEnum
        {
            SKSS_CONSTANTON,             
            SKSS_MARCHCODE,              
            SKSS_ANSITEMPORAL,           
            SKSS_SINGLESTROKETEMPORAL,   
            SKSS_CALIFORNIACODE,         
            SKSS_ZONE1CODED,               
            SKSS_ZONE2CODED,               
            SKSS_ZONE3CODED,               
            SKSS_ZONE4CODED,               
            SKSS_ZONE5CODED,               
            SKSS_ZONE6CODED,               
            SKSS_ZONE7CODED,               
            SKSS_ZONE8CODED,               
            SKSS_CUSTOMPATTERN1,         
            SKSS_CUSTOMPATTERN2,         
            SKSS_CUSTOMPATTERN3,         
            SKSS_CUSTOMPATTERN4,         
            SKSS_FARADAYSYNC,            
            SKSS_GENTEXSYNC,             
            SKSS_SYSTEMSENSORSYNC,       
            SKSS_WHEELLOCKSYNC,          
            SKSS_AMSECOSYNC,             
        }
        /// <summary>
        /// The property name differs from the enum name; the list is still built from
        /// SyslAlarmPatternEnum.
        /// </summary>
        [XmlIgnore]
        public virtual List<KeyValuePair<String, int>> SysAlarmPatternOptions
        {
            get { return PopulateListWithEnum(typeof (SyslAlarmPatternEnum)); }
        }

        #endregion

        /// <summary>
        /// Populates a small <see cref="List{T}"/> with the underlying type AND the string equivalent name of each enum
        /// so it can be easily manipulated and displayed using WinForms controls.
        /// </summary>
        /// <param name="t"><see cref="Type"/> of the enum from which to extract the information.</param>
        /// <returns></returns>
        public static List<KeyValuePair<String, int>> PopulateListWithEnum(Type t)
        {
            // Each pair holds the localized label as Key and the enum's integer value as Value,
            // which suits WinForms controls that bind a display member and a value member.
            List<KeyValuePair<String, int>> lst = new List<KeyValuePair<string, int>>();
            // The foreach unboxes each enum value straight to int, so only enums whose underlying
            // type is int can be passed. Other underlying types throw InvalidCastException, and a
            // non-enum Type throws ArgumentException from Enum.GetValues. Values come back sorted
            // by numeric value; for the enums in this class that matches declaration order.
            foreach (int eachItem in Enum.GetValues(t))
            {
                string name = Enum.GetName(t, eachItem);
                name = name.Trim();
                // The display text is looked up with the enum member name as the key (for example
                // "SKSS_AMPM"), so renaming a member changes which localized string is shown. The
                // int half is the member's numeric value. For ClockSourceOptionsEnum this yields
                // three pairs with values 0, 1 and 2.
                lst.Add(new KeyValuePair<string, int>(clsLang.strGetValue(name), eachItem));
            }
            // A new list is built on every call, so callers may sort or edit the result without
            // affecting other callers. An enum with no members yields an empty list, not null.
            return lst;
        }

        #region ICloneable Members

        /// <summary>
        /// Explicit ICloneable implementation, so Clone is reachable only through an ICloneable
        /// reference. MemberwiseClone makes a shallow copy: value fields are copied, but reference
        /// fields such as collections or lists held by a derived panel stay shared between the
        /// original and the copy. Editing a collection on the clone therefore also changes the
        /// original panel.
        /// </summary>
        object ICloneable.Clone()
        {
            return MemberwiseClone();
        }

        #endregion

        #region common info

        /// <summary>
        /// unique key assigned to panel for reference in persistence operations
        /// </summary>
        [XmlIgnore]
        public virtual int PanelID
        {
            // Every member whose body throws NotImplementedException must be overridden by a
            // concrete panel; reading or writing it on a type that does not override it fails at
            // run time. XmlIgnore keeps XmlSerializer from touching these members, so serializing
            // a panel never runs a throwing getter or setter.
            get { throw new NotImplementedException(); }
            set { throw new NotImplementedException(); }
        }

        /// <summary>
        /// Used for displaying info about a panel.<br/>
        /// Looks something like:<br/>
        /// <tt>NFS-640 Serial# AA-000330</tt>
        /// </summary>
        [XmlIgnore]
        virtual public string Name
        {
            get { throw new NotImplementedException(); }
            set { throw new NotImplementedException(); }
        }
        
        /// <summary>
        /// An enum value identifying the <see cref="PanelModels"/> in use.
        /// </summary>
        [XmlIgnore]
        virtual public PanelModels Model
        {
            // Getter-only: derived panels report their model and cannot have it assigned from
            // outside.
            get { throw new NotImplementedException(); }
        }

        [XmlIgnore]
        virtual public bool IsAddressable
        {
            // Getter-only: a derived panel supplies this fixed trait of its model.
            get { throw new NotImplementedException(); }
        }

        /// <summary>
        /// Name of the object representing the Ruleset to use for this panel.
        /// </summary>
        [XmlIgnore]
        virtual public string RulesetName
        {
            // Getter-only: each derived panel names its own ruleset.
            get { throw new NotImplementedException(); }
        }

        [XmlIgnore]
        virtual public string SourceTypeName
        {
            // Returns the runtime type's assembly-qualified name, so on a derived panel it names
            // the derived class, not AbstractPanel. The string can be passed to Type.GetType to
            // recreate that type.
            get { return GetType().AssemblyQualifiedName; }
        }

        /// <summary>
        /// Auto-properties such as this one are the only members with storage in the base class;
        /// they read and write without a derived override.
        /// </summary>
        [XmlIgnore]
        virtual public string ModelName { get; set; }

        /// <summary>
        /// Auto-property with base storage; starts as null until something assigns it.
        /// </summary>
        [XmlIgnore]
        virtual public string Version { get; set; }

        #endregion

        #region firmware update -related
        
        [XmlIgnore]
        virtual public string SerialNumber
        {
            get { throw new NotImplementedException(); }
            set { throw new NotImplementedException(); }
        }

        /// <summary>
        /// Auto-property with base storage, unlike the throwing firmware members around it. It is a
        /// plain string, so no date format is enforced here.
        /// </summary>
        [XmlIgnore]
        virtual public string FirmwareDate{get;set;}
        /// <summary>
        /// Auto-property with base storage; starts as null until assigned.
        /// </summary>
        [XmlIgnore]
        virtual public string FirmwareVersion{get; set;}
        [XmlIgnore]
        virtual public string BootVersion
        {
            get { throw new NotImplementedException(); }
            set { throw new NotImplementedException(); }
        }

        [XmlIgnore]
        virtual public string OptionId
        {
            get { throw new NotImplementedException(); }
            set { throw new NotImplementedException(); }
        }

        /// <summary>
        /// Held as a short, unlike the string option fields next to it.
        /// </summary>
        [XmlIgnore]
        virtual public short OptionSum
        {
            get { throw new NotImplementedException(); }
            set { throw new NotImplementedException(); }
        }

        [XmlIgnore]
        virtual public string OptionRevision
        {
            get { throw new NotImplementedException(); }
            set { throw new NotImplementedException(); }
        }

        #endregion

        #region panel checkin -related

        /// <summary>
        /// Returns the name of the customer connected to this panel.
        /// </summary>
        [XmlIgnore]
        virtual public string CustomerName
        {
            get { throw new NotImplementedException(); }
            set { throw new NotImplementedException(); }
        }

        /// <summary>
        /// Returns the customer contact name associated with this panel.
        /// </summary>
        [XmlIgnore]
        virtual public string CustomerContact
        {
            get { throw new NotImplementedException(); }
            set { throw new NotImplementedException(); }
        }

        /// <summary>
        /// Returns the customer address info of the fire panel.
        /// </summary>
        [XmlIgnore]
        virtual public string CustomerAddress
        {
            get { throw new NotImplementedException(); }
            set { throw new NotImplementedException(); }
        }

        /// <summary>
        /// Returns the customer's city location.
        /// </summary>
        [XmlIgnore]
        virtual public string CustomerCity
        {
            get { throw new NotImplementedException(); }
            set { throw new NotImplementedException(); }
        }

        /// <summary>
        /// Returns the customer's state location.
        /// </summary>
        [XmlIgnore]
        virtual public string CustomerState
        {
            get { throw new NotImplementedException(); }
            set { throw new NotImplementedException(); }
        }

        /// <summary>
        /// Returns the customer's zip code.
        /// </summary>
        [XmlIgnore]
        virtual public string CustomerZip
        {
            get { throw new NotImplementedException(); }
            set { throw new NotImplementedException(); }
        }

        /// <summary>
        /// Returns the customer's phone number.
        /// </summary>
        [XmlIgnore]
        virtual public string CustomerPhone
        {
            get { throw new NotImplementedException(); }
            set { throw new NotImplementedException(); }
        }

        [XmlIgnore]
        virtual public string CustomerPanelPhone1
        {
            get { throw new NotImplementedException(); }
            set { throw new NotImplementedException(); }
        }

        [XmlIgnore]
        virtual public string CustomerPanelPhone2
        {
            get { throw new NotImplementedException(); }
            set { throw new NotImplementedException(); }
        }

        /// <summary>
        /// Returns the time, in minutes, after which audible appliances connected to this
        /// <see cref="AbstractPanel"/> WILL be shutdown while still indicating an alarm
        /// condition, if it hasn't already be silenced.
        /// </summary>
        /// <remarks>If value is -1, this feature is disabled.</remarks>
        [XmlIgnore]
        virtual public int NacShutdownMinutes
        {
            get { throw new NotImplementedException(); }
            set { throw new NotImplementedException(); }
        }

        /// <summary>
        /// Returns the time in seconds before the panel goes into alarm in case of a water flow alarm.
        /// </summary>
        [XmlIgnore]
        virtual public int WaterFlowDelaySeconds
        {
            get { throw new NotImplementedException(); }
            set { throw new NotImplementedException(); }
        }

        /// <summary>
        /// Returns the setting for the plex door on the panel. 
        /// </summary>
        [XmlIgnore]
        virtual public bool PlexDoorEnabled
        {
            get { throw new NotImplementedException(); }
            set { throw new NotImplementedException(); }
        }

        /// <summary>
        /// Returns/sets the setting for the panel in regards to sounding audible devices on 
        /// pre-alarm conditions.
        /// </summary>
        [XmlIgnore]
        virtual public bool SoundPrealarm
        {
            get { throw new NotImplementedException(); }
            set { throw new NotImplementedException(); }
        }

        /// <summary>
        /// Is the panel configured to "latch" waterflow alarms?
        /// </summary>
        [XmlIgnore]
        virtual public bool LatchWaterflow
        {
            get { throw new NotImplementedException(); }
            set { throw new NotImplementedException(); }
        }

        /// <summary>
        /// Returns the time in seconds the panel will take to alarm after a pre-alarm condition was detected.<br/>
        /// 0 indicates pre-alarm feature is disabled.
        /// </summary>
        [XmlIgnore]
        virtual public int PrealarmSeconds
        {
            get { throw new NotImplementedException(); }
            set { throw new NotImplementedException(); }
        }

        /// <summary>
        /// Returns the setting in panel that will resync strobes after a panel is silenced.
        /// </summary>
        [XmlIgnore]
        virtual public bool SyncStrobesWhenSilenced
        {
            get { throw new NotImplementedException(); }
            set { throw new NotImplementedException(); }
        }

        /// <summary>
        /// Returns the setting for the panel in regards to the auto display of the oldest unacknowledged event it's log.
        /// </summary>
        [XmlIgnore]
        virtual public bool AutoDisplayOldestEvent
        {
            get { throw new NotImplementedException(); }
            set { throw new NotImplementedException(); }
        }
        
        /// <summary>
        /// Returns a value indicating whether a repeater is installed in the remote panel.
        /// </summary>
        [XmlIgnore]
        virtual public bool NetworkRepeaterInstalled
        {
            get { throw new NotImplementedException(); }
            set { throw new NotImplementedException(); }
        }

        /// <summary>
        /// Returns a value indicating whether the network ports on the main panel are both being used.
        /// </summary>
        [XmlIgnore]
        virtual public bool BothPortsUsed
        {
            get { throw new NotImplementedException(); }
            set { throw new NotImplementedException(); }
        }

        /// <summary>
        /// Returns the setting in the remote panel to disable the firedrill key on the front of the panel.
        /// </summary>
        [XmlIgnore]
        virtual public bool DisableFireDrillKey
        {
            get { throw new NotImplementedException(); }
            set { throw new NotImplementedException(); }
        }

        /// <summary>
        /// Returns a value indicating the SLC protocol.
        /// </summary>
        [XmlIgnore]
        virtual public int SLCProtocol
        {
            // Integer setting. The option list for it is SLCProtocolOptions, so its values are
            // those of SLCProtocolOptionsEnum.
            get { throw new NotImplementedException(); }
            set { throw new NotImplementedException(); }
        }

        [XmlIgnore]
        virtual public string AltZnAuxName1
        {
            get { throw new NotImplementedException(); }
            set { throw new NotImplementedException(); }
        }

        [XmlIgnore]
        virtual public string AltZnAuxName2
        {
            get { throw new NotImplementedException(); }
            set { throw new NotImplementedException(); }
        }
        
        /// <summary>
        /// A list reference; how it is created or shared is left to the overriding class.
        /// </summary>
        [XmlIgnore]
        virtual public List<Int16> SensitivityDays
        {
            get { throw new NotImplementedException(); }
            set { throw new NotImplementedException(); }
        }

        /// <summary>
        /// Returns a boolean value indicating which type of text is displayed on the lcd screen when time is inactive.
        /// </summary>
        [XmlIgnore]
        virtual public bool BannerType
        {
            get { throw new NotImplementedException(); }
            set { throw new NotImplementedException(); }
        }

        [XmlIgnore]
        virtual public string CustomBanner1
        {
            get { throw new NotImplementedException(); }
            set { throw new NotImplementedException(); }
        }

        [XmlIgnore]
        virtual public string CustomBanner2
        {
            get { throw new NotImplementedException(); }
            set { throw new NotImplementedException(); }
        }

        [XmlIgnore]
        virtual public bool DisplayDate
        {
            get { throw new NotImplementedException(); }
            set { throw new NotImplementedException(); }
        }

        [XmlIgnore]
        virtual public bool DeadFrontEnabled
        {
            get { throw new NotImplementedException(); }
            set { throw new NotImplementedException(); }
        }

        [XmlIgnore]
        virtual public bool DisplayTime
        {
            get { throw new NotImplementedException(); }
            set { throw new NotImplementedException(); }
        }

        /// <summary>
        /// Full DateTime type, although the name suggests only a time of day.
        /// </summary>
        [XmlIgnore]
        virtual public DateTime AutoTestReportTime
        {
            get { throw new NotImplementedException(); }
            set { throw new NotImplementedException(); }
        }

        [XmlIgnore]
        virtual public int AutoTestInterval
        {
            get { throw new NotImplementedException(); }
            set { throw new NotImplementedException(); }
        }

        [XmlIgnore]
        virtual public int LowACDelayHours
        {
            get { throw new NotImplementedException(); }
            set { throw new NotImplementedException(); }
        }

        /// <summary>
        /// Integer setting. The option list for it is ReportEventsOptions, so its values are those
        /// of ReportEventsByEnum.
        /// </summary>
        [XmlIgnore]
        virtual public int ReportEventsBy
        {
            get { throw new NotImplementedException(); }
            set { throw new NotImplementedException(); }
        }

        /// <summary>
        /// Returns the setting for the panel in regards to sensitivity switching based on day and night events.
        /// </summary>
        [XmlIgnore]
        virtual public bool DayNightSensitivityEnabled
        {
            get { throw new NotImplementedException(); }
            set { throw new NotImplementedException(); }
        }

        /// <summary>
        /// Returns the time when the day is set to begin for the current panel.<br/>
        /// For NFS panels, only the time is relevant.
        /// </summary>
        [XmlIgnore]
        virtual public DateTime DayStart
        {
            get { throw new NotImplementedException(); }
            set { throw new NotImplementedException(); }
        }

        /// <summary>
        /// Returns the time when the night is set to begin for the current panel.<br/>
        /// For NFS panels, only the time is relevant.
        /// </summary>
        [XmlIgnore]
        virtual public DateTime NightStart
        {
            get { throw new NotImplementedException(); }
            set { throw new NotImplementedException(); }
        }

        /// <summary>
        /// Returns an int indicating the current clock source for the remote panel.
        /// </summary>
        [XmlIgnore]
        virtual public int ClockSource
        {
            // Integer setting. The option list for it is ClockSourceOptions, so its values are
            // those of ClockSourceOptionsEnum.
            get { throw new NotImplementedException(); }
            set { throw new NotImplementedException(); }
        }

        /// <summary>
        /// Returns an int indicating what format the current panel displays its clock in.
        /// </summary>
        [XmlIgnore]
        virtual public int DisplayClockFormat
        {
            // Integer setting. The option list for it is ClockDisplayFormats, so its values are
            // those of ClockDisplayFormatsEnum.
            get { throw new NotImplementedException(); }
            set { throw new NotImplementedException(); }
        }

        /// <summary>
        /// Returns a value indicating whether or not the panel is configured to adjust to DST or not
        /// </summary>
        [XmlIgnore]
        virtual public bool AutoDSTEnabled
        {
            get { throw new NotImplementedException(); }
            set { throw new NotImplementedException(); }
        }

        /// <summary>
        /// Month and week values for DST use the ints from DstMonthOptionsEnum and
        /// DstWeekOptionsEnum, offered through the LstStart and LstEnd lists.
        /// </summary>
        [XmlIgnore]
        virtual public int DstStartMonth
        {
            get { throw new NotImplementedException(); }
            set { throw new NotImplementedException(); }
        }

        [XmlIgnore]
        virtual public int DstStartWeek
        {
            get { throw new NotImplementedException(); }
            set { throw new NotImplementedException(); }
        }

        [XmlIgnore]
        virtual public int DstEndMonth
        {
            get { throw new NotImplementedException(); }
            set { throw new NotImplementedException(); }
        }

        [XmlIgnore]
        virtual public int DstEndWeek
        {
            get { throw new NotImplementedException(); }
            set { throw new NotImplementedException(); }
        }

        [XmlIgnore]
        virtual public int FireDrill
        {
            get { throw new NotImplementedException(); }
            set { throw new NotImplementedException(); }
        }

        [XmlIgnore]
        virtual public int SysAux1
        {
            get { throw new NotImplementedException(); }
            set { throw new NotImplementedException(); }
        }

        [XmlIgnore]
        virtual public int SysAux2
        {
            get { throw new NotImplementedException(); }
            set { throw new NotImplementedException(); }
        }

        #endregion

        #region object collections

        /// <summary>
        /// Returns a reference to the <see cref="AbstractPhoneLine"/> contained in this remote panel.
        /// </summary>
        [XmlIgnore]
        virtual public PhoneLineCollection PhoneLines
        {
            // Collection members return references; callers changing them change the panel's own
            // data. A panel copied with Clone shares them.
            get { throw new NotImplementedException();}
            set { throw new NotImplementedException(); }
        }

        /// <summary>
        /// Returns a reference to all the ReportingAccounts contained in this remote panel.
        /// </summary>
        [XmlIgnore]
        virtual public ReportingAccountCollection ReportingAccounts
        {
            get { throw new NotImplementedException();}
            set { throw new NotImplementedException(); }
        }

        /// <summary>
        /// Returns the type of report for the walk test feature on the panel.
        /// </summary>
        [XmlIgnore]
        virtual public int ReportWalkTest
        {
            // Integer setting. The option list for it is ReportWalkTestOptions, so its values are
            // those of ReportWalkTestOptionsEnum.
            get { throw new NotImplementedException(); }
            set { throw new NotImplementedException(); }
        }

        /// <summary>
        /// Returns the setting for the panel in regards to the fire point 3 in 1 setting.
        /// </summary>
        [XmlIgnore]
        virtual public int ThreeOneFire
        {
            get { throw new NotImplementedException(); }
            set { throw new NotImplementedException(); }
        }

        /// <summary>
        /// Returns the setting for the panel in regards to the alarm restore point 3 in 1 setting.
        /// </summary>
        [XmlIgnore]
        virtual public int ThreeOneAlarmRestore
        {
            get { throw new NotImplementedException(); }
            set { throw new NotImplementedException(); }
        }

        /// <summary>
        /// Returns the setting for the panel in regards to the supervisory point 3 in 1 setting.
        /// </summary>
        [XmlIgnore]
        virtual public int ThreeOneSupervisory
        {
            get { throw new NotImplementedException(); }
            set { throw new NotImplementedException(); }
        }

        /// <summary>
        /// Returns the setting for the panel in regards to the supervisory restore point 3 in 1 setting.
        /// </summary>
        [XmlIgnore]
        virtual public int ThreeOneRestore
        {
            get { throw new NotImplementedException(); }
            set { throw new NotImplementedException(); }
        }

        /// <summary>
        /// Returns the setting for the panel in regards to the trouble point 3 in 1 setting.
        /// </summary>
        [XmlIgnore]
        virtual public int ThreeOneTrouble
        {
            get { throw new NotImplementedException(); }
            set { throw new NotImplementedException(); }
        }

        /// <summary>
        /// Returns the setting for the panel in regards to the openclose point 3 in 1 setting.
        /// </summary>
        [XmlIgnore]
        virtual public int ThreeOneOpenClose
        {
            get { throw new NotImplementedException(); }
            set { throw new NotImplementedException(); }
        }

        /// <summary>
        /// Returns the setting for the panel in regards to the access events point 3 in 1 setting.
        /// </summary>
        [XmlIgnore]
        virtual public int ThreeOneAccessEvents
        {
            get { throw new NotImplementedException(); }
            set { throw new NotImplementedException(); }
        }

        /// <summary>
        /// Returns the settings for the panel in regards to the test point 3 in 1 settings.
        /// </summary>
        [XmlIgnore]
        virtual public int ThreeOneTest
        {
            get { throw new NotImplementedException(); }
            set { throw new NotImplementedException(); }
        }

        /// <summary>
        /// Returns a reference to all zones contained by this panel.
        /// </summary>
        [XmlIgnore]
        virtual public ZoneCollection Zones
        {
            get { throw new NotImplementedException();}
            set { throw new NotImplementedException(); }
        }

        /// <summary>
        /// Returns an immutable list containing the <see cref="Nac"/> contained by this remote panel.
        /// </summary>
        [XmlIgnore]
        virtual public ConventionalNacCollection Nacs
        {
            get { throw new NotImplementedException();}
            set { throw new NotImplementedException(); }
        }

        /// <summary>
        /// Returns an immutable list containing the <see cref="RelayCC"/> contained by this remote panel.
        /// </summary>
        [XmlIgnore]
        virtual public ConventionalRelayCollection Relays
        {
            get { throw new NotImplementedException();}
            set { throw new NotImplementedException(); }
        }

        /// <summary>
        /// Returns an immutable list containing the Groups contained by this remote panel.
        /// </summary>
        [XmlIgnore]
        virtual public GroupCollection Groups
        {
            get { throw new NotImplementedException();}
            set { throw new NotImplementedException(); }
        }

        /// <summary>
        /// Returns a reference to all of the events configured for this panel.
        /// </summary>
        [XmlIgnore]
        virtual public TemplateCollection Templates
        {
            get { throw new NotImplementedException();}
            set { throw new NotImplementedException(); }
        }

        /// <summary>
        /// Returns a collection of all the Voice events configured for this panel.
        /// </summary>
        [XmlIgnore]
        virtual public VoiceCollection Voice
        {
            get { throw new NotImplementedException();}
            set { throw new NotImplementedException(); }
        }

        /// <summary>
        /// Returns a collection of all the Modules (cards) physically connected to the panel.
        /// </summary>
        [XmlIgnore]
        virtual public ModuleCollection Modules
        {
            get { throw new NotImplementedException(); }
            set { throw new NotImplementedException(); }
        }

        /// <summary>
        /// Returns a reference to all the points configured for this panel.
        /// </summary>
        [XmlIgnore]
        virtual public PointCollection Points
        {
            get { throw new NotImplementedException();}
            set { throw new NotImplementedException(); }
        }
        
        /// <summary>
        /// Returns a reference to all the Output Patterns configured for this panel.
        /// </summary>
        [XmlIgnore]
        virtual public OutputPatternCollection OutputPatterns
        {
            get { throw new NotImplementedException();}
            set { throw new NotImplementedException(); }
        }

        /// <summary>
        /// Returns a reference for all the holidays contained in the remote panel.
        /// </summary>
        [XmlIgnore]
        virtual public SensitivityHolidaysCollection SensitivityHolidays
        {
            get { throw new NotImplementedException(); }
            set { throw new NotImplementedException(); }
        }
        #endregion

        #region network connection info

        /// <summary>
        /// Returns the hostname that the MainHostServer will open a TCP connection to.
        /// </summary>
        [XmlIgnore]
        virtual public string Hostname
        {
            get { throw new NotImplementedException(); }
            set { throw new NotImplementedException(); }
        }

        /// <summary>
        /// Returns the IP address that the MainHostServer will open a TCP connection to.
        /// </summary>
        [XmlIgnore]
        virtual public IPAddress IpAddress
        {
            // Held as IPAddress, separate from Hostname; the base class keeps no link between the
            // two.
            get { throw new NotImplementedException(); }
            set { throw new NotImplementedException(); }
        }

        #endregion

        #region check-in 2nd-phase info

        /// <summary>
        /// Device counts for check-in are plain ints; the base class sets no range or check on
        /// them.
        /// </summary>
        [XmlIgnore]
        virtual public int GatewayCount
        {
            get { throw new NotImplementedException();}
            set { throw new NotImplementedException(); }
        }

        [XmlIgnore]
        virtual public int AnnunciatorCount
        {
            get { throw new NotImplementedException();}
            set { throw new NotImplementedException(); }
        }

        [XmlIgnore]
        virtual public int DisplayCount
        {
            get { throw new NotImplementedException();}
            set { throw new NotImplementedException(); }
        }

        [XmlIgnore]
        virtual public int ExpanderCount
        {
            get { throw new NotImplementedException();}
            set { throw new NotImplementedException(); }
        }

        [XmlIgnore]
        virtual public int PowerSuppliesCount
        {
            get { throw new NotImplementedException(); }
            set { throw new NotImplementedException(); }
        }

        [XmlIgnore]
        virtual public int LEDModulesCount
        {
            get { throw new NotImplementedException();}
            set { throw new NotImplementedException(); }
        }

        [XmlIgnore]
        virtual public int VoiceAmplifierCount
        {
            get { throw new NotImplementedException(); }
            set { throw new NotImplementedException(); }
        }

        [XmlIgnore]
        virtual public int VCMCount
        {
            get { throw new NotImplementedException(); }
            set { throw new NotImplementedException(); }
        }

        [XmlIgnore]
        virtual public int MicrophoneCount
        {
            get { throw new NotImplementedException(); }
            set { throw new NotImplementedException(); }
        }
        [XmlIgnore]
        virtual public List<ModuleModels> LstAvailableModules
        {
            get { throw new NotImplementedException(); }
            set { throw new NotImplementedException(); }
        }

        /// <summary>
        /// Returns the value in the panel indicating which configuration to store in the OPGS trouble output.
        /// </summary>
        [XmlIgnore]
        virtual public byte[] systemTroubleOPGS
        {
            // Byte arrays are passed by reference, so callers holding the array can change the
            // panel's stored bytes unless the override copies them.
            get { throw new NotImplementedException(); }
            set { throw new NotImplementedException(); }
        }

        /// <summary>
        /// Returns the value in the panel indicating which configuration to store in the Cadence event bytes.
        /// </summary>
        [XmlIgnore]
        virtual public byte[] systemTroubleCadence
        {
            get { throw new NotImplementedException(); }
            set { throw new NotImplementedException(); }
        }

        /// <summary>
        /// Returns the value in the panel indicating the user configuration to determine access based on OPGS.
        /// </summary>
        [XmlIgnore]
        virtual public Int16 userOpgEventType
        {
            // Held as Int16, matching the width of the stored panel value.
            get { throw new NotImplementedException(); }
            set { throw new NotImplementedException(); }
        }


        #endregion
    }
}
