using System;
using System.Linq;

// System Classes

using IxdaRen.Software.Framework.FireSystems.ObjectModel;

namespace IxdaRen.Software.Framework.FireSystems.Common
{
    /// <summary>Interface to command and control a panel.</summary>
    public abstract class PanelManager
    {

        /// <summary>Indicates whether or not the <see cref="PanelManager"/> is paused.</summary>
        public bool IsPaused
        {
            get
            {
                return isPaused;
            }
        }

        /// <summary>Sets the pause state of <see cref="PanelManager"/>.</summary>
        /// <param name="pauseReason">The reason to pause the <see cref="PanelManager"/>.</param>
        public void SetPause(PauseReasons pauseReason)
        {
            // The flag is set before the event fires, so pause handlers already see IsPaused as
            // true.
            isPaused = true;
            FireOnPause(pauseReason, this);
        }

        /// <summary>Clears a pause on a <see cref="PanelManager"/>.</summary>
        public void ClearPause()
        {
            // Unlike SetPause, clearing raises no event.
            isPaused = false;
        }

        /// <summary>Sets the default objects.</summary>
        public virtual void SetDefaults()
        {
            // Every virtual operation in this base throws NotImplementedException until a derived
            // manager overrides it. Callers must use only the members their model's manager
            // overrides. For SK5208PanelManager these are the module members, vSetPanel and the
            // two length getters.
            throw new NotImplementedException();
        }

        /// <summary>Sets the default objects for a <see cref="PanelManager"/>.</summary>
        public virtual void SetDefaults(string serialNumber)
        {
            throw new NotImplementedException();
        }

        /// <summary>Gets the status of a panel.</summary>
        public virtual PanelStatus GetStatus(PanelOperation po)
        {
            throw new NotImplementedException();
        }

        /// <summary>Sets the boot mode for a panel.</summary>
        public virtual void SetBootMode(PanelOperation po)
        {
            throw new NotImplementedException();
        }

        /// <summary>Erases the application for a <see cref="PanelManager"/>.</summary>
        public virtual void EraseApplication(PanelOperation po)
        {
            throw new NotImplementedException();
        }

        /// <summary>Erases the options for a <see cref="PanelManager"/>.</summary>
        public virtual void EraseOptions(PanelOperation po)
        {
            throw new NotImplementedException();
        }

        /// <summary>Changes the Ethernet options for a <see cref="PanelManager"/>.</summary>
        /// <param name="po">The panel operation.</param>
        /// <param name="options">The Ethernet options to change.</param>
        public virtual void SetEthernet(PanelOperation po, EthernetOptions options)
        {
            throw new NotImplementedException();
        }

        /// <summary>Uploads the configuration.</summary>
        public virtual void UploadConfiguration()
        {
            throw new NotImplementedException();
        }

        /// <summary>Updates the application for a panel.</summary>
        /// <param name="po">The panel operation.</param>
        /// <param name="options">The update options.</param>
        public virtual void UpdateApplication(PanelOperation po, UpdateApplicationOptions options)
        {
            throw new NotImplementedException();
        }

        /// <summary>Updates the application for a panel.</summary>
        /// <param name="po">The panel operation.</param>
        /// <param name="options">The update options.</param>
        /// <param name="filename">The application file name.</param>
        public virtual void UpdateApplication(PanelOperation po, UpdateApplicationOptions options, string filename)
        {
            throw new NotImplementedException();
        }

        public virtual void ConfigureEthernet(PanelOperation po, string serialNumber, EthernetOptions options)
        {
            throw new NotImplementedException();
        }

        public virtual void ExecuteDiagnostics(PanelOperation po)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Subscribers receive the percentage and the object passed by the derived manager. This
        /// class never raises the event itself.
        /// </summary>
        public event OnProgressUpdateDelegate OnProgressUpdate;

        /// <summary>Fires the <see cref="OnProgressUpdate"/> event.</summary>
        /// <param name="progressPercentage">The progress, as a percentage.</param>
        /// <param name="userObject">The object attached to this event.</param>
        protected void FireOnProgressUpdate(int progressPercentage, Object userObject)
        {
            // The null check makes firing a no-op when nobody has subscribed.
            if (OnProgressUpdate != null)
            {
                OnProgressUpdate(progressPercentage, userObject);
            }
        }

        /// <summary>Defines an event that gets fired when a <see cref="PanelManager"/> is paused.</summary>
        public event OnPauseDelegate OnPause;

        /// <summary>Fires the <see cref="OnPause"/> event.</summary>
        protected void FireOnPause(PauseReasons pauseReason, object userObject)
        {
            // The null check makes a pause with no subscribers set the flag silently.
            if (OnPause != null)
            {
                OnPause(pauseReason, userObject);
            }
        }

        /// <summary>
        /// Add the specified number of modules starting with the module Id provided.
        /// </summary>
        /// <param name="modType">Module type.</param>
        /// <param name="iStartModID">Id of the first module to be added.</param>
        /// <param name="iNoOfModules">Number of module to be added.</param>
        /// <returns>Output of the operation.</returns>
        public virtual int AddModules(ModuleModels modType, int iStartModID, int iNoOfModules)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Deletes a module from the module list.
        /// </summary>
        /// <param name="objModule">Module to be deleted.</param>
        public virtual void DeleteModule(AbstractModule objModule)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Gets the next valid module id available in the specified module category.
        /// </summary>
        /// <param name="modType">Module category.</param>
        /// <returns>Returns the unique module id.</returns>
        public virtual int GetNextValidModuleID(ModuleModels modType)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Add the specified number of zones starting with the zone number provided.
        /// </summary>
        /// <param name="iStartingID">Starting Zone number.</param>
        /// <param name="iNumofZones">Number of zones to be added.</param>
        /// <returns>Output of the operation.</returns>
        public virtual int AddZones(int iStartingID, int iNumofZones)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Delete a zone from the panel.
        /// </summary>
        /// <param name="objZone">Zone to be deleted.</param>
        public virtual int DeleteZone(AbstractZone objZone)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Gets the next valid zone number available.
        /// </summary>
        /// <returns>Returns the zone number.</returns>
        public virtual int GetNextValidZoneID()
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Associates a <see cref="PanelManager"/> object to a panel.
        /// </summary>
        /// <param name="objPanel">The panel to manage.</param>
        public virtual void vSetPanel(AbstractPanel objPanel)
        {
            throw new NotImplementedException();
        }

        public virtual int iGetPhNumMaxLength()
        {
            throw new NotImplementedException();
        }

        public virtual int iGetZoneNameLength()
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// These limits are model-specific. SK5208PanelManager does not override the heat
        /// sensitivity or gain getters, so they throw for that model.
        /// </summary>
        public virtual int iGetMinHeatSensValue()
        {
            throw new NotImplementedException();
        }

        public virtual int iGetMaxHeatSensValue()
        {
            throw new NotImplementedException();
        }

        public virtual int iGetMinGainValue()
        {
            throw new NotImplementedException();
        }

        public virtual int iGetMaxGainValue()
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// The reference is stored as given, null included, in the protected field that derived
        /// managers read.
        /// </summary>
        public void vSetNetworkManager(NetworkManager _nwManager)
        {
            networkManager = _nwManager;
        }



        /// <summary>Represents the operation being performed by a <see cref="PanelManager"/>.</summary>
        public enum PanelStatus
        {
            /// <summary>Panel is operating normally.</summary>
            Normal,

            /// <summary>Panel is idle.</summary>
            Idle,

            /// <summary>Panel is busy doing something else.</summary>
            Busy,

            /// <summary>Unknown</summary>
            Unknown
        }

        /// <summary>
        /// Each value is a distinct power of two, so options can be combined bitwise. None is 0x1
        /// rather than 0, so None can be set alongside other options and must be tested like any
        /// other bit.
        /// </summary>
        public enum UpdateApplicationOptions
        {
            /// <summary>No options were specified.</summary>
            None = 0x1,

            /// <summary>Do not delete the application.</summary>
            DoNotDeleteExistingApplication = 0x2,

            /// <summary>Erase the options.</summary>
            EraseOptions = 0x4,

            /// <summary>Do not erase the options.</summary>
            DoNotEraseOptions = 0x8,
        }

        /// <summary>
        /// Same layout as UpdateApplicationOptions: eight single-bit values from 0x1 to 0x80, with
        /// None as a real bit rather than 0.
        /// </summary>
        public enum EthernetOptions
        {
            /// <summary>No options were specified.</summary>
            None = 0x1,

            /// <summary>Change the IP address.</summary>
            IpAddress = 0x2,

            /// <summary>Change the physical address.</summary>
            PhysicalAddress = 0x4,

            /// <summary>Change the gateway.</summary>
            Gateway = 0x8,

            /// <summary>Change the subnet mask.</summary>
            SubnetMask = 0x10,

            /// <summary>Change the option</summary>
            Option = 0x20,

            /// <summary>Change now.</summary>
            WriteNow = 0x40,

            /// <summary>Reboot.</summary>
            Reboot = 0x80,
        }

        /// <summary>Defines a standardized delegate for all progress updates.</summary>
        /// <param name="progressPercentage">The progress, as a percentage.</param>
        /// <param name="userObject">The object the delegate is attached to.</param>
        public delegate void OnProgressUpdateDelegate(int progressPercentage, object userObject);

        /// <summary>Defines a delegate for pause notifications.</summary>
        /// <param name="pauseReason">The reason for the pause.</param>
        /// <param name="userObject">The object the delegate is attached to.</param>
        public delegate void OnPauseDelegate(PauseReasons pauseReason, object userObject);

        /// <summary>The reasons why the PanelManager pauses its operations.</summary>
        public enum PauseReasons
        {
            /// <summary>Waiting for confirmation of the erase options command.</summary>
            ConfirmEraseOptions,
        }

        /// <summary>
        /// Set by derived constructors or vSetPanel; base members do not check it for null.
        /// </summary>
        protected AbstractPanel panel;
        protected NetworkManager networkManager;

        /// <summary>
        /// A new manager starts unpaused; only SetPause and ClearPause change this.
        /// </summary>
        private bool isPaused = false;
    }
}
