using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Threading.Tasks;
using IxdaRen.Software.Framework.FireSystems.Common;
using IxdaRen.Software.Framework.FireSystems.ObjectModel;
using IxdaRen.Software.Framework.FireSystems.ObjectModel.Panels;
using IxdaRen.Software.Framework.FireSystems.Stubs;
using Xunit;
using Options = IxdaRen.Software.Framework.FireSystems.Common.PanelManager.EthernetOptions;

namespace FireSystems.Tests
{
    /// <summary>Runs against the panel stand-in on 127.0.0.1, port 69; the tests take turns.</summary>
    public class IFP2000Tests
    {
        private readonly IFP2000 panel = (IFP2000)PanelFactory.CreatePanel(PanelModels.IFP2000);
        private readonly PanelManager manager;

        public IFP2000Tests()
        {
            // SetDefaults derives names from the serial: 123456 is 0x1E240, which gives hostname
            // IFP2000-E240 and physical address 00000001E240.
            panel.SerialNumber = "123456";
            manager = PanelManagerFactory.CreatePanelManager(panel);
            manager.SetDefaults(panel.SerialNumber);
            panel.IpAddress = IPAddress.Loopback;
        }

        [Fact]
        public void Manager_SetsDefaultsReadsStatusEntersBootModeAndWritesEthernet()
        {
            Assert.Equal("IFP2000-E240", panel.Hostname);
            Assert.Equal("00000001E240", panel.PhysicalAddress.ToString());
            using (var standIn = new IFP2000PanelStandIn(IPAddress.Loopback))
            {
                Assert.Equal(PanelManager.PanelStatus.Normal, manager.GetStatus(null));
                manager.SetBootMode(null);
                Assert.Equal(PanelManager.PanelStatus.Idle, manager.GetStatus(null));
                Assert.Equal("1.00", panel.BootVersion);

                manager.SetEthernet(null, Options.IpAddress | Options.PhysicalAddress | Options.SubnetMask | Options.WriteNow);

                Assert.Equal("127.0.0.1", standIn.Settings['I']);
                Assert.Equal("00:00:00:01:E2:40", standIn.Settings['M']);
                Assert.Equal("255.255.255.0", standIn.Settings['S']);
                Assert.False(standIn.Settings.ContainsKey('G'));
            }
        }

        [Fact]
        public void UpdateApplication_BootsErasesAndInstallsWithRisingProgress()
        {
            var po = new PanelOperation("update", panel);
            var progress = new List<int>();
            // Progress may be raised from another thread, hence the lock; reports for other
            // operations are ignored.
            manager.OnProgressUpdate += (percent, o) => { if (o == po) lock (progress) progress.Add(percent); };
            using (var standIn = new IFP2000PanelStandIn(IPAddress.Loopback))
            {
                manager.UpdateApplication(po, PanelManager.UpdateApplicationOptions.None);

                Assert.Equal(PanelOperation.PanelOperationStatus.Complete, po.Status);
                Assert.Equal(1500, standIn.Application.Length);
                Assert.Equal("APP 1.0", standIn.Status);
                Assert.False(standIn.OptionsErased);
                Assert.False(manager.IsPaused);
            }
            progress.RemoveAt(progress.Count - 1);
            var install = progress.Skip(progress.LastIndexOf(0)).ToList();
            Assert.Equal(install.OrderBy(p => p), install);
            Assert.Equal(new[] { 0, 34, 68, 100 }, install);
        }

        [Fact]
        public void UpdateApplication_WithoutBootVersion_PausesForEraseOptionsConfirmation()
        {
            var reasons = new List<PanelManager.PauseReasons>();
            // The pause must be cleared by the listener, here after 300 ms on another task;
            // UpdateApplication returns only after the update has gone on to finish.
            manager.OnPause += (reason, o) =>
            {
                reasons.Add(reason);
                Task.Delay(300).ContinueWith(_ => manager.ClearPause());
            };
            // An empty boot version is what makes the update pause to confirm erasing the options.
            using (var standIn = new IFP2000PanelStandIn(IPAddress.Loopback) { BootVersion = string.Empty })
            {
                manager.UpdateApplication(null, PanelManager.UpdateApplicationOptions.None);

                Assert.Equal(new[] { PanelManager.PauseReasons.ConfirmEraseOptions }, reasons);
                Assert.True(standIn.OptionsErased);
                Assert.Equal("APP 1.0", standIn.Status);
            }
        }

        [Fact]
        public void ConfigureEthernet_BootsPanelAndWritesSettings()
        {
            var po = new PanelOperation("ethernet", panel);
            panel.Opt = "7";
            using (var standIn = new IFP2000PanelStandIn(IPAddress.Loopback))
            {
                manager.ConfigureEthernet(po, panel.SerialNumber, Options.Option | Options.Reboot);

                Assert.Equal((PanelOperation.PanelOperationStatus.Complete, 100), (po.Status, po.Progress));
                Assert.Equal("0", standIn.Settings['O']);
                Assert.StartsWith("Idle", standIn.Status);
            }
        }

        [Fact]
        public void WithoutPanel_StatusIsUnknownAndWritesThrow()
        {
            Assert.Equal(PanelManager.PanelStatus.Unknown, manager.GetStatus(null));
            var e = Assert.Throws<Exception>(() => manager.SetBootMode(null));
            Assert.Equal("Set Boot Mode: Transfer failed!", e.Message);
            e = Assert.Throws<Exception>(() => manager.SetEthernet(null, Options.Option));
            Assert.Equal("Set Ethernet: Transfer failed!", e.Message);
        }
    }
}
