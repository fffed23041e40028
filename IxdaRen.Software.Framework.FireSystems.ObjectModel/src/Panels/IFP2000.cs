using System;
using System.Net;
using System.Net.NetworkInformation;
using System.Xml.Serialization;

using Microsoft.Practices.EnterpriseLibrary.Validation;
using Microsoft.Practices.EnterpriseLibrary.Validation.Validators;


namespace IxdaRen.Software.Framework.FireSystems.ObjectModel.Panels
{
    /// <summary>
    /// IFP2000 Panel Class
    /// </summary>
    public class IFP2000 : AbstractPanel
    {
        /// <summary>
        /// Model Number
        /// </summary>
        public override PanelModels Model
        {
            // This class only overrides identity and network fields; all other panel settings come
            // from AbstractPanel.
            get { return PanelModels.IFP2000; }
        }

        /// <summary>
        /// Get Or Set Serial Number
        /// </summary>
        public override string SerialNumber
        {
            // The serial number, hostname and boot version are plain stored values with no format
            // check.
            get;
            set;
        }

        /// <summary>
        /// Host Name
        /// </summary>
        public override string Hostname
        {
            // The network fields are plain stored values and may be null until set; nothing here
            // checks that the address, gateway and mask are consistent.
            get;
            set;
        }

        /// <summary>
        /// Get Or Set Boot Version
        /// </summary>
        public override string BootVersion
        {
            get;
            set;
        }

        /// <summary>
        /// Physical Address
        /// </summary>
        [XmlIgnore]
        public PhysicalAddress PhysicalAddress { get; set; }

        /// <summary>
        /// IP Address
        /// </summary>
        [XmlIgnore]
        public override IPAddress IpAddress { get; set; }

        /// <summary>
        /// IP Gateway
        /// </summary>
        [XmlIgnore]
        public IPAddress Gateway { get; set; }

        /// <summary>
        /// Subnetmask
        /// </summary>
        [XmlIgnore]
        public IPAddress SubnetMask { get; set; }

        /// <summary>
        /// Option
        /// </summary>
        public string Opt { get; set; }

        /// <summary>
        /// Banner
        /// </summary>
        public string Banner { get; set; }
    }
}
