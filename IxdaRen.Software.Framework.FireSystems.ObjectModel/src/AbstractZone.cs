/*
 * Describes a zone as twenty virtual value properties and seven option lists. The value properties
 * (Int32 codes, Booleans, Strings and two IndexCollections) each throw NotImplementedException
 * naming the runtime type until a subclass overrides them. The option lists work in the base: each
 * passes one enum type to AbstractPanel.PopulateListWithEnum on every read. Six of those enums are
 * nested here, and one, SyslAlarmPatternEnum, is nested in AbstractPanel. Nothing is stored, and
 * every member carries XmlIgnore.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace IxdaRen.Software.Framework.FireSystems.ObjectModel
{
    /// <summary>
    /// Not abstract, so a plain instance can be created, but only the seven option lists can be
    /// read on it.
    /// </summary>
    public class AbstractZone
    {
        #region P R O P E R T I E S
        /// <summary>
        /// ID is Int32 here but String on AbstractPoint.
        /// </summary>
        [XmlIgnore]
        public virtual System.Int32 ID
        {
            get { throw new NotImplementedException("Property 'ID' not implemented on " + this.GetType().ToString()); }
            set { throw new NotImplementedException("Property 'ID' not implemented on " + this.GetType().ToString()); }
        }
        [XmlIgnore]
        public virtual System.String Name
        {
            get { throw new NotImplementedException("Property 'Name' not implemented on " + this.GetType().ToString()); }
            set { throw new NotImplementedException("Property 'Name' not implemented on " + this.GetType().ToString()); }
        }
        /// <summary>
        /// DetChar holds an Int32 next to DetectorCharacteristicOptions, which is built from
        /// DetCharacteristicEnum; nothing here checks the value against that enum.
        /// </summary>
        [XmlIgnore]
        public virtual System.Int32 DetChar
        {
            get { throw new NotImplementedException("Property 'DetChar' not implemented on " + this.GetType().ToString()); }
            set { throw new NotImplementedException("Property 'DetChar' not implemented on " + this.GetType().ToString()); }
        }
        /// <summary>
        /// DaySens, NightSens and HeatSens are three separate Int32 values with no range check;
        /// SensitivityEnum holds 15, 25 and 35, but nothing here limits these properties to those.
        /// </summary>
        [XmlIgnore]
        public virtual System.Int32 DaySens
        {
            get { throw new NotImplementedException("Property 'DaySens' not implemented on " + this.GetType().ToString()); }
            set { throw new NotImplementedException("Property 'DaySens' not implemented on " + this.GetType().ToString()); }
        }
        [XmlIgnore]
        public virtual System.Int32 NightSens
        {
            get { throw new NotImplementedException("Property 'NightSens' not implemented on " + this.GetType().ToString()); }
            set { throw new NotImplementedException("Property 'NightSens' not implemented on " + this.GetType().ToString()); }
        }
        [XmlIgnore]
        public virtual System.Int32 HeatSens
        {
            get { throw new NotImplementedException("Property 'HeatSens' not implemented on " + this.GetType().ToString()); }
            set { throw new NotImplementedException("Property 'HeatSens' not implemented on " + this.GetType().ToString()); }
        }
        /// <summary>
        /// Cadence and COCadence are separate Int32 codes; CadenceOptions lists
        /// AbstractPanel.SyslAlarmPatternEnum rather than an enum of this class.
        /// </summary>
        [XmlIgnore]
        public virtual System.Int32 Cadence
        {
            get { throw new NotImplementedException("Property 'Cadence' not implemented on " + this.GetType().ToString()); }
            set { throw new NotImplementedException("Property 'Cadence' not implemented on " + this.GetType().ToString()); }
        }
        [XmlIgnore]
        public virtual System.Int32 COCadence
        {
            get { throw new NotImplementedException("Property 'COCadence' not implemented on " + this.GetType().ToString()); }
            set { throw new NotImplementedException("Property 'COCadence' not implemented on " + this.GetType().ToString()); }
        }
        [XmlIgnore]
        public virtual System.Int32 ZoneType
        {
            get { throw new NotImplementedException("Property 'ZoneType' not implemented on " + this.GetType().ToString()); }
            set { throw new NotImplementedException("Property 'ZoneType' not implemented on " + this.GetType().ToString()); }
        }
        /// <summary>
        /// ResponseTimeOption holds one code; ResponseTimeOptions, further down, is the list.
        /// </summary>
        [XmlIgnore]
        public virtual System.Int32 ResponseTimeOption
        {
            get { throw new NotImplementedException("Property 'ResponseTimeOption' not implemented on " + this.GetType().ToString()); }
            set { throw new NotImplementedException("Property 'ResponseTimeOption' not implemented on " + this.GetType().ToString()); }
        }
        [XmlIgnore]
        public virtual System.Int32 Verification
        {
            get { throw new NotImplementedException("Property 'Verification' not implemented on " + this.GetType().ToString()); }
            set { throw new NotImplementedException("Property 'Verification' not implemented on " + this.GetType().ToString()); }
        }
        /// <summary>
        /// AllowDisable, AutoSilence, ManualSilence and Local are independent Booleans; nothing
        /// here stops AutoSilence and ManualSilence from both being true.
        /// </summary>
        [XmlIgnore]
        public virtual System.Boolean AllowDisable
        {
            get { throw new NotImplementedException("Property 'AllowDisable' not implemented on " + this.GetType().ToString()); }
            set { throw new NotImplementedException("Property 'AllowDisable' not implemented on " + this.GetType().ToString()); }
        }
        [XmlIgnore]
        public virtual System.Boolean AutoSilence
        {
            get { throw new NotImplementedException("Property 'AutoSilence' not implemented on " + this.GetType().ToString()); }
            set { throw new NotImplementedException("Property 'AutoSilence' not implemented on " + this.GetType().ToString()); }
        }
        [XmlIgnore]
        public virtual System.Boolean ManualSilence
        {
            get { throw new NotImplementedException("Property 'ManualSilence' not implemented on " + this.GetType().ToString()); }
            set { throw new NotImplementedException("Property 'ManualSilence' not implemented on " + this.GetType().ToString()); }
        }
        [XmlIgnore]
        public virtual System.Boolean Local
        {
            get { throw new NotImplementedException("Property 'Local' not implemented on " + this.GetType().ToString()); }
            set { throw new NotImplementedException("Property 'Local' not implemented on " + this.GetType().ToString()); }
        }
        /// <summary>
        /// NACIndex and RelayIndex are Strings, while ActiveNacsIndicies and ActiveRelaysIndicies
        /// are IndexCollections; nothing here keeps the single index and the collection in step.
        /// </summary>
        [XmlIgnore]
        public virtual System.String NACIndex
        {
            get { throw new NotImplementedException("Property 'NACIndex' not implemented on " + this.GetType().ToString()); }
            set { throw new NotImplementedException("Property 'NACIndex' not implemented on " + this.GetType().ToString()); }
        }
        [XmlIgnore]
        public virtual System.String RelayIndex
        {
            get { throw new NotImplementedException("Property 'RelayIndex' not implemented on " + this.GetType().ToString()); }
            set { throw new NotImplementedException("Property 'RelayIndex' not implemented on " + this.GetType().ToString()); }
        }
        /// <summary>
        /// ZoneClass is a plain Int32, and no check ties it to the 0 and 1 of ZoneClassesEnum.
        /// </summary>
        [XmlIgnore]
        public virtual System.Int32 ZoneClass
        {
            get { throw new NotImplementedException("Property 'ZoneClass' not implemented on " + this.GetType().ToString()); }
            set { throw new NotImplementedException("Property 'ZoneClass' not implemented on " + this.GetType().ToString()); }
        }
        /// <summary>
        /// Both collections are settable, so an override may swap the whole IndexCollection; the
        /// base holds no instance to fall back on.
        /// </summary>
        [XmlIgnore]
        public virtual IndexCollection ActiveNacsIndicies
        {
            get { throw new NotImplementedException("Property 'ActiveNacsIndicies' not implemented on " + this.GetType().ToString()); }
            set { throw new NotImplementedException("Property 'ActiveNacsIndicies' not implemented on " + this.GetType().ToString()); }
        }
        [XmlIgnore]
        public virtual IndexCollection ActiveRelaysIndicies
        {
            get { throw new NotImplementedException("Property 'ActiveRelaysIndicies' not implemented on " + this.GetType().ToString()); }
            set { throw new NotImplementedException("Property 'ActiveRelaysIndicies' not implemented on " + this.GetType().ToString()); }
        }
        /// <summary>
        /// Each option getter calls AbstractPanel.PopulateListWithEnum anew on every read and keeps
        /// nothing, so two reads mean two calls.
        /// </summary>
        [XmlIgnore]
        public virtual List<KeyValuePair<System.String, System.Int32>> ZoneTypesOptions
        {
            get
            {
                return AbstractPanel.PopulateListWithEnum(typeof(ZoneTypesEnum));
            }
        }
        [XmlIgnore]
        public virtual List<KeyValuePair<System.String, System.Int32>> ResponseTimeOptions
        {
            get
            {
                return AbstractPanel.PopulateListWithEnum(typeof(ResponseTimeOptionsEnum));
            }
        }
        [XmlIgnore]
        public virtual List<KeyValuePair<System.String, System.Int32>> VerificationsOptions
        {
            get
            {
                return AbstractPanel.PopulateListWithEnum(typeof(VerificationsEnum));
            }
        }
        [XmlIgnore]
        public virtual List<KeyValuePair<System.String, System.Int32>> ZoneClassOptions
        {
            get
            {
                return AbstractPanel.PopulateListWithEnum(typeof(ZoneClassesEnum));
            }
        }
        [XmlIgnore]
        public virtual List<KeyValuePair<System.String, System.Int32>> SensitivityOptions
        {
            get
            {
                return AbstractPanel.PopulateListWithEnum(typeof(SensitivityEnum));
            }
        }
        [XmlIgnore]
        public virtual List<KeyValuePair<System.String, System.Int32>> DetectorCharacteristicOptions
        {
            get
            {
                return AbstractPanel.PopulateListWithEnum(typeof(DetCharacteristicEnum));
            }
        }
        /// <summary>
        /// Uses AbstractPanel.SyslAlarmPatternEnum, so the cadence choices follow that enum, not
        /// one declared in this class.
        /// </summary>
        [XmlIgnore]
        public virtual List<KeyValuePair<System.String, System.Int32>> CadenceOptions
        {
            get
            {
                return AbstractPanel.PopulateListWithEnum(typeof(AbstractPanel.SyslAlarmPatternEnum));
            }
        }
        #endregion

        #region E N U M S
        /// <summary>
        /// Values run 0 to 10 without gaps; SKSS_UNUSED is 10, the last member, whereas in
        /// AbstractPoint.PointTypesEnum the unused member is 0.
        /// </summary>
        public enum ZoneTypesEnum
        {
            SKSS_FIRE = 0,
            SKSS_WFLOW = 1,
            SKSS_SUPERVISORY = 2,
            SKSS_UNDEFINED = 3,
            SKSS_HEAT = 4,
            SKSS_COLD = 5,
            SKSS_WATER = 6,
            SKSS_ACDELAY = 7,
            SKSS_EXTERNALRESET = 8,
            SKSS_EXTERNALSILENCE = 9,
            SKSS_UNUSED = 10
        }
        /// <summary>
        /// The numbers in the names (1, 4, 16 and 40) follow no formula from the values 0 to 3, so
        /// a name's number is found only by lookup: SKSS_16 is 2.
        /// </summary>
        public enum ResponseTimeOptionsEnum
        {
            SKSS_1 = 0,
            SKSS_4 = 1,
            SKSS_16 = 2,
            SKSS_40 = 3
        }
        /// <summary>
        /// Value 3 is skipped: SKSS_PREALARM is 2 and SKSS_ENHANCEDSMOKEVERIFY is 4, so casting 3
        /// gives an unnamed value for which Enum.IsDefined returns false. The A and B members come
        /// in adjacent pairs: 5 and 6, 7 and 8, 9 and 10.
        /// </summary>
        public enum VerificationsEnum
        {
            SKSS_NONE = 0,
            SKSS_SMOKEVERIFY = 1,
            SKSS_PREALARM = 2,
            SKSS_ENHANCEDSMOKEVERIFY = 4,
            SKSS_CROSSALERTA = 5,
            SKSS_CROSSALERTB = 6,
            SKSS_MANUALRELEASEA = 7,
            SKSS_MANUALRELEASEB = 8,
            SKSS_INTERLOCKA = 9,
            SKSS_INTERLOCKB = 10
        }
        /// <summary>
        /// SKSS_CLASSA is 0 and SKSS_CLASSB 1 here, the reverse of AbstractPowerSupply.WiringStyle.
        /// </summary>
        public enum ZoneClassesEnum
        {
            SKSS_CLASSA = 0,
            SKSS_CLASSB = 1
        }
        /// <summary>
        /// Values fall as the level rises: SKSS_LOW is 35, SKSS_MEDIUM 25 and SKSS_HIGH 15, ten
        /// apart. 0 names no member, so default(SensitivityEnum) is unnamed.
        /// </summary>
        public enum SensitivityEnum
        {
            SKSS_LOW = 35,
            SKSS_MEDIUM = 25,
            SKSS_HIGH = 15
        }
        /// <summary>
        /// Values run 0 to 5 without gaps, so default(DetCharacteristicEnum) is SKSS_1COUNT.
        /// </summary>
        public enum DetCharacteristicEnum
        {
            SKSS_1COUNT = 0,
            SKSS_2COUNT = 1,
            SKSS_ALARMVERIFICATION = 2,
            SKSS_PAS = 3,
            SKSS_SINGLEILOCKRELEASE = 4,
            SKSS_DOUBLEILOCKRELEASE = 5
        }
        #endregion
    }
}
