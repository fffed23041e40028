/*
 * Describes a user profile as thirty-four virtual properties that store no state: three Strings
 * (Profile, Name and Code) and thirty-one Boolean flags. Every getter and setter throws
 * NotImplementedException, with a message that joins the property name to the runtime type, so a
 * concrete profile must override each flag it reads or writes. Nothing links the flags to one
 * another: no flag is derived from another and none is checked against the rest, so any
 * combination can be set. All carry XmlIgnore, so XmlSerializer skips these base declarations.
 */
using System;
using System.Xml.Serialization;

namespace IxdaRen.Software.Framework.FireSystems.ObjectModel
{
    /// <summary>
    /// Not abstract, so the compiler never demands an override; a subclass that misses one still
    /// compiles and fails only when that property is first touched at run time.
    /// </summary>
    public class AbstractUserProfile
    {
        #region P R O P E R T I E S
        /// <summary>
        /// Profile, Name and Code are Strings; nothing here checks null, empty, length or duplicate
        /// values, including a Code shared by two profiles.
        /// </summary>
        [XmlIgnore]
        public virtual System.String Profile
        {
            get { throw new NotImplementedException("Property 'Profile' not implemented on " + this.GetType().ToString()); }
            set { throw new NotImplementedException("Property 'Profile' not implemented on " + this.GetType().ToString()); }
        }
        /// <summary>
        /// A subclass that declares Name with new instead of override hides it only for callers
        /// typed as that subclass; calls through an AbstractUserProfile reference still reach this
        /// throwing version.
        /// </summary>
        [XmlIgnore]
        public virtual System.String Name
        {
            get { throw new NotImplementedException("Property 'Name' not implemented on " + this.GetType().ToString()); }
            set { throw new NotImplementedException("Property 'Name' not implemented on " + this.GetType().ToString()); }
        }
        /// <summary>
        /// Code is held as a String, and nothing here parses it as a number.
        /// </summary>
        [XmlIgnore]
        public virtual System.String Code
        {
            get { throw new NotImplementedException("Property 'Code' not implemented on " + this.GetType().ToString()); }
            set { throw new NotImplementedException("Property 'Code' not implemented on " + this.GetType().ToString()); }
        }
        /// <summary>
        /// Every flag from here on has no backing field and so no default of false: reading
        /// SystemReset on a subclass that did not override it throws.
        /// </summary>
        [XmlIgnore]
        public virtual System.Boolean SystemReset
        {
            get { throw new NotImplementedException("Property 'SystemReset' not implemented on " + this.GetType().ToString()); }
            set { throw new NotImplementedException("Property 'SystemReset' not implemented on " + this.GetType().ToString()); }
        }
        /// <summary>
        /// A subclass that overrides only get leaves the inherited set in place, so any assignment
        /// to SystemSilence still throws.
        /// </summary>
        [XmlIgnore]
        public virtual System.Boolean SystemSilence
        {
            get { throw new NotImplementedException("Property 'SystemSilence' not implemented on " + this.GetType().ToString()); }
            set { throw new NotImplementedException("Property 'SystemSilence' not implemented on " + this.GetType().ToString()); }
        }
        /// <summary>
        /// EventAcknowledge and SystemSilence are independent flags; nothing shown makes
        /// acknowledging imply silencing.
        /// </summary>
        [XmlIgnore]
        public virtual System.Boolean EventAcknowledge
        {
            get { throw new NotImplementedException("Property 'EventAcknowledge' not implemented on " + this.GetType().ToString()); }
            set { throw new NotImplementedException("Property 'EventAcknowledge' not implemented on " + this.GetType().ToString()); }
        }
        /// <summary>
        /// FireDrillKey and FireDrill are separate flags, and overriding one leaves the other
        /// throwing.
        /// </summary>
        [XmlIgnore]
        public virtual System.Boolean FireDrillKey
        {
            get { throw new NotImplementedException("Property 'FireDrillKey' not implemented on " + this.GetType().ToString()); }
            set { throw new NotImplementedException("Property 'FireDrillKey' not implemented on " + this.GetType().ToString()); }
        }
        [XmlIgnore]
        public virtual System.Boolean SystemTest
        {
            get { throw new NotImplementedException("Property 'SystemTest' not implemented on " + this.GetType().ToString()); }
            set { throw new NotImplementedException("Property 'SystemTest' not implemented on " + this.GetType().ToString()); }
        }
        [XmlIgnore]
        public virtual System.Boolean FireDrill
        {
            get { throw new NotImplementedException("Property 'FireDrill' not implemented on " + this.GetType().ToString()); }
            set { throw new NotImplementedException("Property 'FireDrill' not implemented on " + this.GetType().ToString()); }
        }
        [XmlIgnore]
        public virtual System.Boolean IndicatorTest
        {
            get { throw new NotImplementedException("Property 'IndicatorTest' not implemented on " + this.GetType().ToString()); }
            set { throw new NotImplementedException("Property 'IndicatorTest' not implemented on " + this.GetType().ToString()); }
        }
        /// <summary>
        /// WalkTestNoRpt and WalkTestWithRpt are independent; nothing here keeps them from both
        /// being true or both false.
        /// </summary>
        [XmlIgnore]
        public virtual System.Boolean WalkTestNoRpt
        {
            get { throw new NotImplementedException("Property 'WalkTestNoRpt' not implemented on " + this.GetType().ToString()); }
            set { throw new NotImplementedException("Property 'WalkTestNoRpt' not implemented on " + this.GetType().ToString()); }
        }
        [XmlIgnore]
        public virtual System.Boolean WalkTestWithRpt
        {
            get { throw new NotImplementedException("Property 'WalkTestWithRpt' not implemented on " + this.GetType().ToString()); }
            set { throw new NotImplementedException("Property 'WalkTestWithRpt' not implemented on " + this.GetType().ToString()); }
        }
        [XmlIgnore]
        public virtual System.Boolean DialerTest
        {
            get { throw new NotImplementedException("Property 'DialerTest' not implemented on " + this.GetType().ToString()); }
            set { throw new NotImplementedException("Property 'DialerTest' not implemented on " + this.GetType().ToString()); }
        }
		/// <summary>
		/// ClearHistoryBuffer and EventHistory are separate flags, and neither value is read by the
		/// other here.
		/// </summary>
		[XmlIgnore]
		public virtual System.Boolean ClearHistoryBuffer
		{
			get { throw new NotImplementedException("Property 'ClearHistoryBuffer' not implemented on " + this.GetType().ToString()); }
			set { throw new NotImplementedException("Property 'ClearHistoryBuffer' not implemented on " + this.GetType().ToString()); }
		}
		/// <summary>
		/// PointFunctions is a Boolean here, while AbstractPoint.PointFunction is an Int32 code;
		/// the two share a stem but not a type.
		/// </summary>
		[XmlIgnore]
        public virtual System.Boolean PointFunctions
        {
            get { throw new NotImplementedException("Property 'PointFunctions' not implemented on " + this.GetType().ToString()); }
            set { throw new NotImplementedException("Property 'PointFunctions' not implemented on " + this.GetType().ToString()); }
        }
        /// <summary>
        /// EnablePoint and PointStatus are separate flags; EnablePoint being true says nothing here
        /// about PointStatus.
        /// </summary>
        [XmlIgnore]
        public virtual System.Boolean EnablePoint
        {
            get { throw new NotImplementedException("Property 'EnablePoint' not implemented on " + this.GetType().ToString()); }
            set { throw new NotImplementedException("Property 'EnablePoint' not implemented on " + this.GetType().ToString()); }
        }
        [XmlIgnore]
        public virtual System.Boolean PointStatus
        {
            get { throw new NotImplementedException("Property 'PointStatus' not implemented on " + this.GetType().ToString()); }
            set { throw new NotImplementedException("Property 'PointStatus' not implemented on " + this.GetType().ToString()); }
        }
        /// <summary>
        /// SLCDeviceAddress is a Boolean flag, not an address value.
        /// </summary>
        [XmlIgnore]
        public virtual System.Boolean SLCDeviceAddress
        {
            get { throw new NotImplementedException("Property 'SLCDeviceAddress' not implemented on " + this.GetType().ToString()); }
            set { throw new NotImplementedException("Property 'SLCDeviceAddress' not implemented on " + this.GetType().ToString()); }
        }
        /// <summary>
        /// SLCDeviceLocator and SLCMultiDeviceLocator are independent, and setting one does not set
        /// the other.
        /// </summary>
        [XmlIgnore]
        public virtual System.Boolean SLCDeviceLocator
        {
            get { throw new NotImplementedException("Property 'SLCDeviceLocator' not implemented on " + this.GetType().ToString()); }
            set { throw new NotImplementedException("Property 'SLCDeviceLocator' not implemented on " + this.GetType().ToString()); }
        }
        [XmlIgnore]
        public virtual System.Boolean SLCMultiDeviceLocator
        {
            get { throw new NotImplementedException("Property 'SLCMultiDeviceLocator' not implemented on " + this.GetType().ToString()); }
            set { throw new NotImplementedException("Property 'SLCMultiDeviceLocator' not implemented on " + this.GetType().ToString()); }
        }
        /// <summary>
        /// IOPointControl sits alongside PointFunctions and EnablePoint, and none of the three is
        /// computed from the others.
        /// </summary>
        [XmlIgnore]
        public virtual System.Boolean IOPointControl
        {
            get { throw new NotImplementedException("Property 'IOPointControl' not implemented on " + this.GetType().ToString()); }
            set { throw new NotImplementedException("Property 'IOPointControl' not implemented on " + this.GetType().ToString()); }
        }
        [XmlIgnore]
        public virtual System.Boolean EventHistory
        {
            get { throw new NotImplementedException("Property 'EventHistory' not implemented on " + this.GetType().ToString()); }
            set { throw new NotImplementedException("Property 'EventHistory' not implemented on " + this.GetType().ToString()); }
        }
        /// <summary>
        /// SetDateTime is a Boolean property, not a method; it carries a flag, not an action.
        /// </summary>
        [XmlIgnore]
        public virtual System.Boolean SetDateTime
        {
            get { throw new NotImplementedException("Property 'SetDateTime' not implemented on " + this.GetType().ToString()); }
            set { throw new NotImplementedException("Property 'SetDateTime' not implemented on " + this.GetType().ToString()); }
        }
        /// <summary>
        /// PrinterOptions and the Print* flags below are distinct properties, and each must be
        /// overridden on its own.
        /// </summary>
        [XmlIgnore]
        public virtual System.Boolean PrinterOptions
        {
            get { throw new NotImplementedException("Property 'PrinterOptions' not implemented on " + this.GetType().ToString()); }
            set { throw new NotImplementedException("Property 'PrinterOptions' not implemented on " + this.GetType().ToString()); }
        }
        /// <summary>
        /// EventLogging and EventHistory differ only in name here; each has its own throwing
        /// accessors and needs its own override.
        /// </summary>
        [XmlIgnore]
        public virtual System.Boolean EventLogging
        {
            get { throw new NotImplementedException("Property 'EventLogging' not implemented on " + this.GetType().ToString()); }
            set { throw new NotImplementedException("Property 'EventLogging' not implemented on " + this.GetType().ToString()); }
        }
        [XmlIgnore]
        public virtual System.Boolean PrintHistory
        {
            get { throw new NotImplementedException("Property 'PrintHistory' not implemented on " + this.GetType().ToString()); }
            set { throw new NotImplementedException("Property 'PrintHistory' not implemented on " + this.GetType().ToString()); }
        }
        [XmlIgnore]
        public virtual System.Boolean PrintDetStatus
        {
            get { throw new NotImplementedException("Property 'PrintDetStatus' not implemented on " + this.GetType().ToString()); }
            set { throw new NotImplementedException("Property 'PrintDetStatus' not implemented on " + this.GetType().ToString()); }
        }
        [XmlIgnore]
        public virtual System.Boolean PrintSysConfig
        {
            get { throw new NotImplementedException("Property 'PrintSysConfig' not implemented on " + this.GetType().ToString()); }
            set { throw new NotImplementedException("Property 'PrintSysConfig' not implemented on " + this.GetType().ToString()); }
        }
        /// <summary>
        /// ResetDialer and DialerTest are separate flags with no link between them here.
        /// </summary>
        [XmlIgnore]
        public virtual System.Boolean ResetDialer
        {
            get { throw new NotImplementedException("Property 'ResetDialer' not implemented on " + this.GetType().ToString()); }
            set { throw new NotImplementedException("Property 'ResetDialer' not implemented on " + this.GetType().ToString()); }
        }
        /// <summary>
        /// ProgramMenu is one flag among the rest; nothing here makes it grant or deny any other
        /// flag.
        /// </summary>
        [XmlIgnore]
        public virtual System.Boolean ProgramMenu
        {
            get { throw new NotImplementedException("Property 'ProgramMenu' not implemented on " + this.GetType().ToString()); }
            set { throw new NotImplementedException("Property 'ProgramMenu' not implemented on " + this.GetType().ToString()); }
        }
        [XmlIgnore]
        public virtual System.Boolean SystemInfo
        {
            get { throw new NotImplementedException("Property 'SystemInfo' not implemented on " + this.GetType().ToString()); }
            set { throw new NotImplementedException("Property 'SystemInfo' not implemented on " + this.GetType().ToString()); }
        }
        /// <summary>
        /// A single flag covers UploadDownload; there is no separate property for each direction.
        /// </summary>
        [XmlIgnore]
        public virtual System.Boolean UploadDownload
        {
            get { throw new NotImplementedException("Property 'UploadDownload' not implemented on " + this.GetType().ToString()); }
            set { throw new NotImplementedException("Property 'UploadDownload' not implemented on " + this.GetType().ToString()); }
        }
        /// <summary>
        /// ECSControlRequest and ECSSuperUser are independent: nothing here makes ECSSuperUser
        /// imply ECSControlRequest or any other flag.
        /// </summary>
        [XmlIgnore]
        public virtual System.Boolean ECSControlRequest
        {
            get { throw new NotImplementedException("Property 'ECSControlRequest' not implemented on " + this.GetType().ToString()); }
            set { throw new NotImplementedException("Property 'ECSControlRequest' not implemented on " + this.GetType().ToString()); }
        }
        [XmlIgnore]
        public virtual System.Boolean ECSSuperUser
        {
            get { throw new NotImplementedException("Property 'ECSSuperUser' not implemented on " + this.GetType().ToString()); }
            set { throw new NotImplementedException("Property 'ECSSuperUser' not implemented on " + this.GetType().ToString()); }
        }
        #endregion
    }
}
