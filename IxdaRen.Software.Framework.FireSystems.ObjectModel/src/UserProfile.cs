/*
 * A concrete user profile. It stores a profile label, name and code, then one boolean per panel
 * function the profile may use, from reset and silence through tests, printing, programming and
 * upload. Every member is a plain auto-property overriding AbstractUserProfile. The collection
 * holds the abstract type, and its XmlInclude lets XmlSerializer write and read UserProfile
 * elements.
 */
using System.ComponentModel;

using System.Xml.Serialization;

namespace IxdaRen.Software.Framework.FireSystems.ObjectModel
{
    public class UserProfile : AbstractUserProfile
    {
        public override string Profile { get; set; }

        public override string Name { get; set; }

        public override string Code { get; set; }

        /// <summary>
        /// Every permission flag defaults to false, so a new profile grants nothing until flags are
        /// set.
        /// </summary>
        public override bool SystemReset { get; set; }

        public override bool SystemSilence { get; set; }

        public override bool EventAcknowledge { get; set; }

        public override bool FireDrillKey { get; set; }

        public override bool SystemTest { get; set; }

        public override bool FireDrill { get; set; }

        public override bool IndicatorTest { get; set; }

        public override bool WalkTestNoRpt { get; set; }

        public override bool WalkTestWithRpt { get; set; }

        public override bool DialerTest { get; set; }

        public override bool ClearHistoryBuffer { get; set; }

        public override bool PointFunctions { get; set; }

        public override bool EnablePoint { get; set; }

        public override bool PointStatus { get; set; }

        public override bool SLCDeviceAddress { get; set; }

        public override bool SLCDeviceLocator { get; set; }

        public override bool SLCMultiDeviceLocator { get; set; }

        public override bool IOPointControl { get; set; }

        public override bool EventHistory { get; set; }

        public override bool SetDateTime { get; set; }

        public override bool PrinterOptions { get; set; }

        public override bool EventLogging { get; set; }

        public override bool PrintHistory { get; set; }

        public override bool PrintDetStatus { get; set; }

        public override bool PrintSysConfig { get; set; }

        public override bool ResetDialer { get; set; }

        public override bool ProgramMenu { get; set; }

        public override bool SystemInfo { get; set; }

        public override bool UploadDownload { get; set; }

        public override bool ECSControlRequest { get; set; }

        public override bool ECSSuperUser { get; set; }
    }

    /// <summary>
    /// Typed on AbstractUserProfile, so it could hold other subclasses, but UserProfile is the only
    /// one declared to XmlSerializer here.
    /// </summary>
    [XmlInclude(typeof(UserProfile))]
    public class UserProfileCollection : BindingList<AbstractUserProfile>
    {
    }
}
