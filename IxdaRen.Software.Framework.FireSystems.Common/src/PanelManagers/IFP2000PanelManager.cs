/*
 * Drives an iFP2000 panel over TFTP. It reads the panel's status file, writes command files that
 * switch it to boot mode, erase its application or options, or rewrite its network settings, and
 * uploads an application image. Every exchange goes through the one TFTP client owned by the
 * instance, and that client's transfer events become progress reports through
 * FireOnProgressUpdate. UpdateApplication and ConfigureEthernet chain these steps: they find the
 * panel, read its status, move it from Normal to Idle by sending the boot-mode command and polling
 * GetStatus, and only write while it is Idle. Progress and messages travel on a PanelOperation,
 * which is built from the panel when the caller passes null.
 */
using System;
using System.Net;
using System.Net.NetworkInformation;
using System.IO;
using System.Text;
using IxdaRen.Software.Framework.Common;
using IxdaRen.Software.Framework.FireSystems.ObjectModel;
using IxdaRen.Software.Framework.FireSystems.ObjectModel.Panels;
using IxdaRen.Software.Framework.FireSystems.Common.Exceptions;
using IxdaRen.Software.Framework.FireSystems.Common.Resources;

namespace IxdaRen.Software.Framework.FireSystems.Common.PanelManagers
{
    /// <summary>
    /// Provides functionality to configure and update iFP2000 panels.
    /// </summary>
    public class IFP2000PanelManager : PanelManager
    {
        /// <summary>
        /// The single TFTP client used for every status read and command write of this manager; the
        /// constructor routes its transfer events to TFTP_OnTransfer.
        /// </summary>
        private IxdaRen.Software.Framework.Common.TFTPClient.TFTP tftp;

        /// <summary>
        /// Initializes a new instance of the IFP2000PanelManager class.
        /// </summary>
        /// <param name="panel">The panel object that will be managed by this class.</param>
        public IFP2000PanelManager(IFP2000 panel)
        {
            // Stored in the base-class field; the other methods cast it back to IFP2000, so it
            // must stay an IFP2000 for the life of the manager.
            this.panel = panel;
            this.tftp = new IxdaRen.Software.Framework.Common.TFTPClient.TFTP();
            // Each manager listens to its own TFTP client, so it hears only its own transfers.
            this.tftp.OnTransfer += new IxdaRen.Software.Framework.Common.TFTPClient.TFTP.OnTransferDelegate(TFTP_OnTransfer);
        }

        /// <summary>
        /// Sets default speciic configuration for the iFP2000 panel.
        /// </summary>
        public override void SetDefaults()
        {
            // Overwrites all six network fields from resource strings; the addresses are parsed on
            // every call, so a resource string that does not parse throws FormatException here.
            IFP2000 panel = (IFP2000)this.panel;
            panel.Hostname = IFP2000Resources.DefaultHostname;
            panel.IpAddress = IPAddress.Parse(IFP2000Resources.DefaultIpAddress);
            panel.PhysicalAddress = System.Net.NetworkInformation.PhysicalAddress.Parse(IFP2000Resources.DefaultPhysicalAddress);
            panel.SubnetMask = IPAddress.Parse(IFP2000Resources.DefaultSubnetMask);
            panel.Gateway = IPAddress.Parse(IFP2000Resources.DefaultGateway);
            panel.Opt = IFP2000Resources.DefaultOpt;
        }

        /// <summary>
        /// Sets default speciic configuration for the iFP2000 panel.
        /// </summary>
        /// <param name="serialNumber">The serialNumber of the specific panel object managed by this class.</param>
        public override void SetDefaults(string serialNumber)
        {
            IFP2000 panel = (IFP2000)this.panel;
            // Applies the plain defaults first, then replaces only the hostname and physical
            // address with values tied to the serial; the default IP, mask, gateway and option
            // stay.
            this.SetDefaults();
            // Worked number: serial "123456" is 0x1E240, masking with 0xFFFF keeps 0xE240, and
            // "X4" formats it as "E240", so the hostname becomes the model name plus "-E240". A
            // serial that is not a decimal integer throws in Convert.ToInt64.
            long lastBits = Convert.ToInt64(serialNumber) & 0x0000FFFF;
            panel.Hostname = IFP2000Resources.ModelName + "-" + lastBits.ToString("X4");
            panel.PhysicalAddress = IxdaRen.Software.Framework.Common.SKConvert.ToPhysicalAddress(serialNumber);
        }

        /// <summary>
        /// Gets the current status of the panel.
        /// </summary>
        /// <returns>The curerent status of the panel.</returns>
        public override PanelStatus GetStatus(PanelOperation po)
        {
            IFP2000 panel = (IFP2000)this.panel;
            PanelStatus panelStatus;
            try
            {
                // When no operation is supplied, a fresh one built from the panel's serial number
                // carries the transfer; the command methods below open with the same fallback.
                if (po == null)
                {
                    po = new PanelOperation(panel.SerialNumber, panel);
                }
                // The status file is fetched from the panel's current IpAddress, so that address
                // must already be resolved before this is called.
                byte[] result = this.tftp.Get(po, IFP2000Resources.StatusFileName, panel.IpAddress);
                string sResult = ASCIIEncoding.ASCII.GetString(result);
                // The status is decided by the first four ASCII characters only; a reply shorter
                // than four characters throws in Substring and ends as Unknown through the catch
                // block.
                switch (sResult.Substring(0, 4))
                {
                    case "APP ": panelStatus = PanelStatus.Normal; break;
                    case "Busy": panelStatus = PanelStatus.Busy; break;
                    case "Idle":
                        // In an idle reply the text after "Idle" is kept as the boot version, so
                        // "Idle 1.2 " stores "1.2"; UpdateApplication later checks whether this
                        // value is empty.
                        panel.BootVersion = sResult.Substring(4).Trim();
                        panelStatus = PanelStatus.Idle; break;
                    default:
                        Logger.Write("Unknown panel status found: " + sResult);
                        panelStatus = PanelStatus.Unknown; break;
                }
            }
            catch (Exception exception)
            {
                // Any failure, including a failed transfer, is logged and reported as Unknown
                // instead of thrown, which lets the polling loops in UpdateApplication treat a
                // silent panel as a reason to try again.
                Logger.Write(exception.Message);
                panelStatus = PanelStatus.Unknown;
            }
            return panelStatus;
        }

        /// <summary>
        /// Sets the panel into boot mode.
        /// </summary>
        public override void SetBootMode(PanelOperation po)
        {
            IFP2000 panel = (IFP2000)this.panel;
            try
            {
                if (po == null)
                {
                    po = new PanelOperation(panel.SerialNumber, panel);
                }
                // The boot-mode command is an ASCII resource text written as the boot mode file; a
                // false return from Put is turned into an exception so callers never continue
                // after a failed write.
                if (!this.tftp.Put(po, ASCIIEncoding.ASCII.GetBytes(IFP2000Resources._6820_start_boot), IFP2000Resources.BootModeFileName, panel.IpAddress))
                {
                    throw new Exception("Set Boot Mode: Transfer failed!");
                }
            }
            catch (Exception exception)
            {
                // Logs, then rethrows, so the caller still sees the failure.
                Logger.Write(exception.Message);
                throw exception;
            }
        }

        /// <summary>
        /// Erases the application of the panel. This method should not be called directly. Instead, the UpdateApplication method should be used.
        /// </summary>
        public override void EraseApplication(PanelOperation po)
        {
            IFP2000 panel = (IFP2000)this.panel;
            try
            {
                if (po == null)
                {
                    po = new PanelOperation(panel.SerialNumber, panel);
                }
                // Same shape as SetBootMode with the erase-application command and file;
                // UpdateApplication afterwards polls until the panel reports Idle again.
                if (!this.tftp.Put(po, ASCIIEncoding.ASCII.GetBytes(IFP2000Resources.erase_app), IFP2000Resources.EraseAppFileName, panel.IpAddress))
                {
                    throw new Exception("Erase Application: Transfer failed!");
                }
            }
            catch (Exception exception)
            {
                Logger.Write(exception.Message);
                throw exception;
            }
        }

        /// <summary>
        /// Erases the options of the panel. This method should not be called directly. Instead, the UpdateApplication method should be used.
        /// </summary>
        public override void EraseOptions(PanelOperation po)
        {
            IFP2000 panel = (IFP2000)this.panel;
            try
            {
                if (po == null)
                {
                    po = new PanelOperation(panel.SerialNumber, panel);
                }
                // Same shape again with the erase-options command; its completion is also detected
                // only by polling for Idle.
                if (!this.tftp.Put(po, ASCIIEncoding.ASCII.GetBytes(IFP2000Resources.erase_options), IFP2000Resources.EraseOptionsFileName, panel.IpAddress))
                {
                    throw new Exception("Erase Options: Transfer failed!");
                }
            }
            catch (Exception exception)
            {
                Logger.Write(exception.Message);
                throw exception;
            }
        }

        /// <summary>
        /// Sets ethernet setting on the panel. This method should not be called directly. Instead, the UpdateApplication method should be used.
        /// </summary>
        public override void SetEthernet(PanelOperation po, EthernetOptions options)
        {
            IFP2000 panel = (IFP2000)this.panel;
            try
            {
                if (po == null)
                {
                    po = new PanelOperation(panel.SerialNumber, panel);
                }
                // When this flag test holds, the stored default network resource is written as it
                // is, and none of the panel's individual fields are sent.
                if ((options & EthernetOptions.None) == EthernetOptions.None)
                {
                    if (!this.tftp.Put(po, ASCIIEncoding.ASCII.GetBytes(IFP2000Resources.default_network), IFP2000Resources.DefaultNetworkFileName, panel.IpAddress))
                    {
                        throw new Exception("Set Ethernet: Transfer failed!");
                    }
                }
                else
                {
                    StringBuilder sb = new StringBuilder();
                    if ((options & EthernetOptions.IpAddress) == EthernetOptions.IpAddress)
                    {
                        sb.Append("I");
                        sb.Append(panel.IpAddress.ToString());
                        sb.Append("\r\n");
                    }
                    if ((options & EthernetOptions.PhysicalAddress) == EthernetOptions.PhysicalAddress)
                    {
                        string physicalAddress = panel.PhysicalAddress.ToString();
                        // Puts a colon after every two hex digits of the separator-free string:
                        // "0A1B2C3D4E5F" gets colons inserted at 2, 5, 8, 11 and 14, giving
                        // "0A:1B:2C:3D:4E:5F", and the loop stops once i reaches 17, the new
                        // length.
                        for (int i = 2; i < physicalAddress.Length; physicalAddress = physicalAddress.Insert(i, ":"), i++, i += 2) ;
                        sb.Append("M");
                        sb.Append(physicalAddress);
                        sb.Append("\r\n");
                    }
                    if ((options & EthernetOptions.Gateway) == EthernetOptions.Gateway)
                    {
                        sb.Append("G");
                        sb.Append(panel.Gateway.ToString());
                        sb.Append("\r\n");
                    }
                    if ((options & EthernetOptions.SubnetMask) == EthernetOptions.SubnetMask)
                    {
                        sb.Append("S");
                        sb.Append(panel.SubnetMask.ToString());
                        sb.Append("\r\n");
                    }
                    if ((options & EthernetOptions.Option) == EthernetOptions.Option)
                    {
                        sb.Append("O");
                        sb.Append(panel.Opt);
                        sb.Append("\r\n");
                    }

                    // Write the data so far.
                    if ((options & EthernetOptions.WriteNow) == EthernetOptions.WriteNow)
                    {
                        sb.Append("W\r\n");
                    }

                    // Reset the panel so the settings take effect.
                    if ((options & EthernetOptions.Reboot) == EthernetOptions.Reboot)
                    {
                        sb.Append("R\r\n");
                    }

                    // The terminator is appended even when no field flag is set, so the smallest
                    // possible script is just "!".
                    sb.Append("!");

                    byte[] b = ASCIIEncoding.ASCII.GetBytes(sb.ToString());
                    Logger.Write("Updating panel ethernet:\r\n" + sb.ToString());
                    // The built script goes to the same file name as the default network resource.
                    if (!this.tftp.Put(po, b, IFP2000Resources.DefaultNetworkFileName, panel.IpAddress))
                    {
                        throw new Exception("Set Ethernet: Transfer failed!");
                    }
                }
            }
            catch (Exception exception)
            {
                // Same pattern as SetBootMode: a failed write is logged and reaches the caller.
                Logger.Write(exception.Message);
                throw exception;
            }
        }

        /// <summary>
        /// Updates the panel application.
        /// </summary>
        /// <param name="options">Options to control the flow of the method.</param>
        public override void UpdateApplication(PanelOperation po, UpdateApplicationOptions options)
        {
            // An empty filename selects the built-in application image in the install step.
            this.UpdateApplication(po, options, string.Empty);
        }

        /// <summary>
        /// Updates the panel application.
        /// </summary>
        /// <param name="options">Options to control the flow of the method.</param>
        public override void UpdateApplication(PanelOperation po, UpdateApplicationOptions options, string filename)
        {
            // Runs in phases: resolve the address, read the status, switch a Normal panel into
            // boot mode, erase, then install. Each polling phase restarts progress at 10 and
            // throws after a fixed number of attempts. Any exception is logged and rethrown.
            IFP2000 panel = (IFP2000)this.panel;
            try
            {
                if (po == null)
                {
                    po = new PanelOperation(panel.SerialNumber, panel);
                }
                
                // If we don't have an IP address, ping the panel hostname to try to resolve it.
                if (panel.IpAddress.ToString() == "0.0.0.0")
                {
                    po.Message = "Resolving panel IP address";
                    po.Progress = 10;
                    this.FireOnProgressUpdate(po.Progress, po);
                    // The counter is incremented before the check, so at most 10 pings are made
                    // and the eleventh pass throws PingPanelFailedException naming the hostname.
                    // Each attempt calls ClearNetBiosCache and ClearAddressTranslationTable before
                    // pinging.
                    float resolveAttempts = 0;
                    float maxRetryAttempts = 10;
                    IPAddress pingResult;
                    do
                    {
                        resolveAttempts++;
                        if (resolveAttempts > maxRetryAttempts)
                        {
                            throw new PingPanelFailedException(panel.Hostname);
                        }
                        po.Progress += 10;
                        IxdaRen.Software.Framework.Common.Command.ClearNetBiosCache();
                        IxdaRen.Software.Framework.Common.Command.ClearAddressTranslationTable(null);
                        pingResult = IxdaRen.Software.Framework.Common.Command.Ping(panel.Hostname);
                    }
                    while (pingResult == null);
                    panel.IpAddress = pingResult;
                }

                // Get panel status.
                po.Message = "Getting panel status";
                po.Progress = 10;
                this.FireOnProgressUpdate(po.Progress, po);
                // Polls until any status other than Unknown. Each of up to 10 attempts waits one
                // second and pings the IP, and reads the status file only when the ping answers; a
                // missed ping leaves Unknown and loops. Busy also ends this loop.
                float getPanelStatusAttempts = 0;
                float maxGetPanelStatusAttempts = 10;
                PanelStatus panelStatus = PanelStatus.Unknown;
                do
                {
                    getPanelStatusAttempts++;
                    if (getPanelStatusAttempts > maxGetPanelStatusAttempts)
                    {
                        throw new Exception("Failed to get panel status");
                    }
                    po.Progress += 10;
                    this.FireOnProgressUpdate(po.Progress, po);
                    IxdaRen.Software.Framework.Common.Command.ClearAddressTranslationTable(null);
                    System.Threading.Thread.Sleep(TimeSpan.FromSeconds(1));
                    IPAddress pingResult = Command.Ping(panel.IpAddress.ToString());
                    if (pingResult != null)
                    {
                        panelStatus = this.GetStatus(po);
                    }
                    po.Progress += 10;
                    this.FireOnProgressUpdate(po.Progress, po);
                }
                while (panelStatus == PanelStatus.Unknown);

                // Set boot mode.
                if (panelStatus == PanelStatus.Normal)
                {
                    po.Message = "Putting panel into boot mode";
                    this.SetBootMode(po);
                    po.Progress = 10;
                    this.FireOnProgressUpdate(po.Progress, po);

                    // Up to 10 attempts wait for Idle. Unlike the status loop, a failed IP ping
                    // re-pings the hostname, and when that answers, the new address is stored for
                    // the next attempt.
                    float setBootModeAttempts = 0;
                    float maxSetBootModeAttempts = 10;
                    panelStatus = PanelStatus.Unknown;

                    do
                    {
                        setBootModeAttempts++;
                        if (setBootModeAttempts > maxSetBootModeAttempts)
                        {
                            throw new Exception("Failed to set boot mode");
                        }
                        po.Progress += 5;
                        this.FireOnProgressUpdate(po.Progress, po);
                        IxdaRen.Software.Framework.Common.Command.ClearAddressTranslationTable(null);
                        System.Threading.Thread.Sleep(TimeSpan.FromSeconds(1));
                        IPAddress pingResult = Command.Ping(panel.IpAddress.ToString());
                        if (pingResult != null)
                        {
                            panelStatus = this.GetStatus(po);
                        }
                        else
                        {
                            po.Progress += 2;
                            this.FireOnProgressUpdate(po.Progress, po);
                            IxdaRen.Software.Framework.Common.Command.ClearNetBiosCache();
                            IxdaRen.Software.Framework.Common.Command.ClearAddressTranslationTable(null);
                            pingResult = IxdaRen.Software.Framework.Common.Command.Ping(panel.Hostname);
                            if (pingResult != null)
                            {
                                panel.IpAddress = pingResult;
                            }
                        }
                        po.Progress += 5;
                        this.FireOnProgressUpdate(po.Progress, po);
                    }
                    while (panelStatus != PanelStatus.Idle);
                }

                // Reached with Idle either from the boot-mode loop or because the status loop
                // found the panel already idle.
                if (panelStatus == PanelStatus.Idle)
                {
                    // If we're idle and we don't have a bootversion, warn the user about erasing options.
                    if (string.IsNullOrEmpty(panel.BootVersion) && ((options & UpdateApplicationOptions.EraseOptions) != UpdateApplicationOptions.EraseOptions))
                    {
                        // Blocks this thread in 250 ms steps until IsPaused reads false, then
                        // forces EraseOptions on; DoNotEraseOptions can still cancel that erase
                        // below.
                        this.SetPause(PauseReasons.ConfirmEraseOptions);
                        while (this.IsPaused)
                        {
                            System.Threading.Thread.Sleep(250);
                        }
                        options |= UpdateApplicationOptions.EraseOptions;
                    }

                    // Erase the panel application.
                    if ((options & UpdateApplicationOptions.DoNotDeleteExistingApplication) != UpdateApplicationOptions.DoNotDeleteExistingApplication)
                    {
                        po.Message = "Erasing existing application";
                        this.EraseApplication(po);
                        po.Progress = 10;
                        this.FireOnProgressUpdate(po.Progress, po);

                        // Erasing gets 30 attempts instead of 10; otherwise this is the same
                        // poll-and-re-resolve loop as the boot-mode phase.
                        float erasePanelAttempts = 0;
                        float maxErasePanelAttempts = 30;
                        panelStatus = PanelStatus.Unknown;

                        do
                        {
                            erasePanelAttempts++;
                            if (erasePanelAttempts > maxErasePanelAttempts)
                            {
                                throw new Exception("Failed to erase application");
                            }
                            po.Progress += 2;
                            this.FireOnProgressUpdate(po.Progress, po);
                            IxdaRen.Software.Framework.Common.Command.ClearAddressTranslationTable(null);
                            System.Threading.Thread.Sleep(TimeSpan.FromSeconds(1));
                            IPAddress pingResult = Command.Ping(panel.IpAddress.ToString());
                            if (pingResult != null)
                            {
                                panelStatus = this.GetStatus(po);
                            }
                            else
                            {
                                po.Progress += 2;
                                this.FireOnProgressUpdate(po.Progress, po);
                                IxdaRen.Software.Framework.Common.Command.ClearNetBiosCache();
                                IxdaRen.Software.Framework.Common.Command.ClearAddressTranslationTable(null);
                                pingResult = IxdaRen.Software.Framework.Common.Command.Ping(panel.Hostname);
                                if (pingResult != null)
                                {
                                    panel.IpAddress = pingResult;
                                }
                            }

                            po.Progress += 2;
                            this.FireOnProgressUpdate(po.Progress, po);
                        }
                        while (panelStatus != PanelStatus.Idle);
                    }

                    // Erase the panel options.
                    if (((options & UpdateApplicationOptions.EraseOptions) == UpdateApplicationOptions.EraseOptions) && ((options & UpdateApplicationOptions.DoNotEraseOptions) != UpdateApplicationOptions.DoNotEraseOptions))
                    {
                        // Give the panel additional time to post.
                        System.Threading.Thread.Sleep(5000);
                        po.Message = "Erasing options";
                        this.EraseOptions(po);
                        po.Progress = 10;
                        this.FireOnProgressUpdate(po.Progress, po);

                        // The same 30-attempt wait for Idle, this time after the options erase.
                        float erasePanelAttempts = 0;
                        float maxErasePanelAttempts = 30;
                        panelStatus = PanelStatus.Unknown;

                        do
                        {
                            erasePanelAttempts++;
                            if (erasePanelAttempts > maxErasePanelAttempts)
                            {
                                throw new Exception("Failed to erase options");
                            }
                            po.Progress += 2;
                            this.FireOnProgressUpdate(po.Progress, po);
                            IxdaRen.Software.Framework.Common.Command.ClearAddressTranslationTable(null);
                            System.Threading.Thread.Sleep(TimeSpan.FromSeconds(1));
                            IPAddress pingResult = Command.Ping(panel.IpAddress.ToString());
                            if (pingResult != null)
                            {
                                panelStatus = this.GetStatus(po);
                            }
                            else
                            {
                                po.Progress += 2;
                                this.FireOnProgressUpdate(po.Progress, po);
                                IxdaRen.Software.Framework.Common.Command.ClearNetBiosCache();
                                IxdaRen.Software.Framework.Common.Command.ClearAddressTranslationTable(null);
                                pingResult = IxdaRen.Software.Framework.Common.Command.Ping(panel.Hostname);
                                if (pingResult != null)
                                {
                                    panel.IpAddress = pingResult;
                                }
                            }

                            po.Progress += 2;
                            this.FireOnProgressUpdate(po.Progress, po);
                        }
                        while (panelStatus != PanelStatus.Idle);
                    }

                    po.Message = "Installing application";
                    // Progress restarts at 0 because from here TFTP_OnTransfer reports the upload
                    // as a byte percentage.
                    po.Progress = 0;
                    this.FireOnProgressUpdate(po.Progress, po);

                    if (filename != string.Empty)
                    {
                        // The whole file is read into memory. A missing file throws and ends the
                        // method through the catch block, and a length above int.MaxValue throws
                        // OverflowException in the conversion.
                        FileStream applicationStream = File.Open(filename, FileMode.Open, FileAccess.Read, FileShare.Read);
                        byte[] applicationImage = new byte[applicationStream.Length];
                        applicationStream.Read(applicationImage, 0, Convert.ToInt32(applicationStream.Length));
                        applicationStream.Close();
                        applicationStream.Dispose();
                        if (!this.tftp.Put(po, applicationImage, IFP2000Resources.UpdateAppFileName, panel.IpAddress))
                        {
                            throw new Exception("Update Application: Transfer failed!");
                        }
                    }
                    else
                    {
                        // Without a filename, the embedded resource image is uploaded under the
                        // same update file name.
                        if (!this.tftp.Put(po, IFP2000Resources._6820, IFP2000Resources.UpdateAppFileName, panel.IpAddress))
                        {
                            throw new Exception("Update Application: Transfer failed!");
                        }
                    }
                }
                else
                {
                    // Only Busy can reach here: the status loop excludes Unknown, and the
                    // boot-mode loop either turns Normal into Idle or throws.
                    throw new Exception("Panel is in an invalid state: " + panelStatus);
                }

                po.Message = "Complete";
                // Progress is left at the last transfer percentage; only the message and status
                // mark completion.
                po.Status = PanelOperation.PanelOperationStatus.Complete;
                this.FireOnProgressUpdate(po.Progress, po);
            }
            catch (Exception exception)
            {
                // Every failure, including the retry-limit exceptions above, is logged once here
                // and rethrown to the caller.
                Logger.Write(exception.Message);
                throw exception;
            }
        }

        /// <summary>
        /// Configures the ethernet settings of the panel.
        /// </summary>
        public override void ConfigureEthernet(PanelOperation po, string serialNumber, EthernetOptions options)
        {
            IFP2000 panel = (IFP2000)this.panel;
            // Remembered because SetDefaults below overwrites IpAddress with the resource default.
            IPAddress originalIpAddress = panel.IpAddress;
            try
            {
                if (po == null)
                {
                    po = new PanelOperation(panel.SerialNumber, panel);
                }
                po.Message = "Pinging panel";
                // Adds 25 to whatever progress a caller-supplied operation already carries.
                po.Progress += 25;
                this.FireOnProgressUpdate(po.Progress, po);
                IxdaRen.Software.Framework.Common.Command.ClearAddressTranslationTable(null);
                // A single ping with no retry; if it gets no answer, the method aborts with the
                // address in the exception.
                if (Command.Ping(panel.IpAddress.ToString()) == null)
                {
                    throw new PingPanelFailedException(panel.IpAddress.ToString());
                }

                // Get the panel status.
                po.Message = "Updating panel";
                // Resets the hostname, physical address, mask, gateway and option to the defaults
                // derived from the panel's own serial. Restoring the IP next means SetEthernet
                // writes default values for every field except the address the panel is reached at
                // now.
                this.SetDefaults(panel.SerialNumber);
                panel.IpAddress = originalIpAddress;
                this.FireOnProgressUpdate(po.Progress, po);
                po.Message = "Getting panel status";
                this.FireOnProgressUpdate(po.Progress, po);


                // One status read with no retry; Unknown or Busy here leads to the invalid-state
                // exception.
                PanelStatus panelStatus = this.GetStatus(po);
                if (panelStatus == PanelStatus.Normal)
                {
                    po.Message = "Putting panel into boot mode";
                    this.SetBootMode(po);
                    po.Progress = 10;
                    this.FireOnProgressUpdate(po.Progress, po);

                    // At most 5 attempts; each calls GetStatus directly without a ping and relies
                    // on it returning Unknown on failure.
                    float attempts = 0;
                    float maxAttempts = 5;

                    do
                    {
                        attempts++;
                        if (attempts > maxAttempts)
                        {
                            throw new Exception("Failed to set boot mode");
                        }

                        po.Progress += 10;
                        this.FireOnProgressUpdate(po.Progress, po);

                        // Clear out the IP and netbios caches to make sure the panel resolves/caches correctly.
                        IxdaRen.Software.Framework.Common.Command.ClearNetBiosCache();
                        IxdaRen.Software.Framework.Common.Command.ClearAddressTranslationTable(null);

                        // Give time for the panel to reboot.
                        System.Threading.Thread.Sleep(TimeSpan.FromSeconds(1));

                        po.Progress += 10;
                        this.FireOnProgressUpdate(po.Progress, po);
                        panelStatus = this.GetStatus(po);
                        po.Progress += 10;
                        this.FireOnProgressUpdate(po.Progress, po);
                    }
                    while (panelStatus != PanelStatus.Idle);
                }
                if (panelStatus == PanelStatus.Idle)
                {
                    po.Message = "Updating panel ethernet settings";
                    this.FireOnProgressUpdate(po.Progress, po);
                    // The options choose which of the values just set are written, and whether W
                    // and R are appended.
                    this.SetEthernet(po, options);
                }
                else
                {
                    throw new Exception("Panel is in an invalid state: " + panelStatus);
                }
                po.Message = "Complete";
                po.Status = PanelOperation.PanelOperationStatus.Complete;
                // Progress is forced to 100 here, unlike in UpdateApplication.
                po.Progress = 100;
                this.FireOnProgressUpdate(po.Progress, po);
            }
            catch (Exception exception)
            {
                Logger.Write(exception.Message);
                throw exception;
            }
        }

        /// <summary>
        /// Adds no iFP2000-specific steps; diagnostics run entirely in the base class.
        /// </summary>
        public override void ExecuteDiagnostics(PanelOperation po)
        {
            base.ExecuteDiagnostics(po);
        }

        /// <summary>
        /// TFTP event when a tftp transfer is made.
        /// </summary>
        private void TFTP_OnTransfer(object UserObject, long BytesTransferred, long BytesTotal)
        {
            try
            {
                // Rounds the ratio to a whole percent: 1 of 3 bytes gives 33 and 2 of 3 gives 67.
                // UserObject is passed on unchanged as the progress state.
                FireOnProgressUpdate(Convert.ToInt32((((float)BytesTransferred / (float)BytesTotal) * 100)), UserObject);
            }
            catch (Exception exception)
            {
                // A conversion failure, for example a NaN ratio when BytesTotal is zero, is only
                // logged, so a progress report does not throw back into the TFTP client.
                Logger.Write(exception.Message);
            }
        }
    }
}
