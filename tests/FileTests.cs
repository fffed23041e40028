/*
 * Checks that FileHandler saves and reloads networks, decodes hand-built legacy SK5208 and IFP1000
 * files, and rejects files it cannot read. It also checks how NetworkManager keeps zone mappings
 * and zone events. Legacy inputs come from LegacyFile, which writes the bytes field by field into
 * the test's temporary file. The assertions then fix the decoded values. Network-based tests
 * attach the network to a NetworkManager first, because the manager edits the mapping collection
 * in place.
 */
using System;
using System.IO;
using System.Linq;
using IxdaRen.Software.Framework.FireSystems.Common;
using IxdaRen.Software.Framework.FireSystems.Common.Exceptions;
using IxdaRen.Software.Framework.FireSystems.ObjectModel;
using IxdaRen.Software.Framework.FireSystems.ObjectModel.Annunciators;
using IxdaRen.Software.Framework.FireSystems.ObjectModel.Expanders;
using IxdaRen.Software.Framework.FireSystems.ObjectModel.Gateways;
using IxdaRen.Software.Framework.FireSystems.ObjectModel.StatusDisplays;
using IxdaRen.Software.Framework.FireSystems.ObjectModel.Panels;
using Xunit;

namespace FireSystems.Tests
{
    public class FileTests : IDisposable
    {
        /// <summary>
        /// xUnit makes a fresh instance for each test, so each test gets its own temporary file
        /// name; the file exists only once a test saves to it.
        /// </summary>
        private readonly string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".xml");

        public void Dispose()
        {
            // File.Delete does not throw when the file is missing, so tests that never write the
            // file still dispose without error.
            File.Delete(path);
        }

        [Fact]
        public void SaveNetworkToFile_ThenLoad_GivesBackPanelsModulesAndMappings()
        {
            // One site holds three panel models, so the round trip covers per-model properties, a
            // zone, a module, an output pattern and both mapping tables.
            var sk5208 = (SK5208)PanelFactory.CreatePanel(PanelModels.SK5208);
            sk5208.Name = "Lobby";
            sk5208.PrealarmSeconds = 30;
            sk5208.Zones.Add(new ConventionalZone(1) { Name = "Stairs", ZoneType = 2 });
            sk5208.Modules.Add(new SK5235(1));
            sk5208.OutputPatterns.Add(new OutputPattern { Name = "Temporal" });
            var ifp1000 = (IFP1000)PanelFactory.CreatePanel(PanelModels.IFP1000);
            ifp1000.PanelID = 2;
            var ifp2000 = (IFP2000)PanelFactory.CreatePanel(PanelModels.IFP2000);
            ifp2000.SerialNumber = "123456";
            var network = new Network { Mapping = new MappingCollection() };
            var site = new Site();
            site.Add(sk5208);
            site.Add(ifp1000);
            site.Add(ifp2000);
            network.Sites.Add(site);
            var manager = new NetworkManager();
            // vMapZone adds an entry to Mapping.Mapping and vAddZoneEvents adds one to
            // Mapping.ZoneMapping; the UI name asserted below, P2:Z1, comes from the panel
            // argument 2 and the zone argument 1.
            manager.vSetNetwork(network);
            manager.vMapZone(1, 1);
            manager.vAddZoneEvents(network.Mapping.Mapping[0].MappingID, 2, 7, 1);

            var files = new FileHandler();
            files.SaveNetworkToFile(network, path);
            // The assertions below check the loaded network, not the one that was saved.
            Network loaded = files.LoadNetworkFromFile(path);

            var panels = loaded.Sites.Single();
            var lobby = Assert.IsType<SK5208>(panels[0]);
            Assert.Equal("Lobby", lobby.Name);
            Assert.Equal(30, lobby.PrealarmSeconds);
            Assert.Equal("Stairs", lobby.Zones.Single().Name);
            Assert.IsType<SK5235>(lobby.Modules.Single());
            // The pattern was created with only a name, yet these two increment keys are expected
            // after the reload.
            Assert.Equal(new[] { "0.5", "0.1" }, lobby.OutputPatterns.Single().IncrementValues.Select(v => v.Key));
            Assert.Equal(2, Assert.IsType<IFP1000>(panels[1]).PanelID);
            Assert.Equal("123456", Assert.IsType<IFP2000>(panels[2]).SerialNumber);
            Assert.Equal(1, loaded.Mapping.Mapping.Single().ZoneID);
            var zoneMapping = loaded.Mapping.ZoneMapping.Single();
            Assert.Equal(7, zoneMapping.Template_OR_Group_ID);
            Assert.Equal("P2:Z1", zoneMapping.ZoneUIName);
            // Adding zone events leaves the detector event enabled.
            Assert.True(zoneMapping.Det.Enabled);
        }

        [Fact]
        public void LoadNetworkFromFile_LegacySK5208_DecodesEveryBlock()
        {
            // Fields are written in the order the SK5208 transformer reads them, and the
            // assertions at the end give the value each part must decode to; a wrong length in one
            // call shifts every later field.
            var f = new LegacyFile("5208")
                .Ascii("OPT-ID", 16).Bytes(0x34, 0x12).Ascii("REV", 16)
                .Bytes(0x03, 0x02)
                .Ascii("Banner one", 16).Ascii("Banner two", 16);
            f.Ascii("Stairs", 16).Bytes(2, 1, 0x11, 3, 0x05, 0x08);
            // One named zone plus 29 filler zones of 22 bytes each (16 name bytes and 6 data
            // bytes) give the 30 zones asserted below.
            for (int i = 1; i < 30; i++) f.Ascii("Zone", 16).Zeros(6);
            f.Bytes(0x41, 30, 0x05, 10, 0x02, 0x01, 3, 2, 11, 1).Zeros(4).Bytes(1, 2, 3, 4);
            f.Ascii("Temporal", 16).Bytes(25, 10, 0xF0, 0xC0).Zeros(6);
            // Likewise, one named pattern plus 12 fillers give the 13 output patterns asserted
            // below.
            for (int i = 1; i < 13; i++) f.Ascii("Pattern", 16).Zeros(10);
            f.Zeros(1).Bytes(0x01).Zeros(13);
            f.Zeros(12).Bytes(0x08, 0);
            f.Bytes(1, 0x12, 0x34, 0xFF).Zeros(36);
            f.Bytes(0x12, 0x3F, 0xFF).Bytes(0x11, 0x22, 0x33, 0x44).Bytes(0x55, 0x51, 0x23, 0x4F, 0xFF, 0xFF, 0xFF, 0xFF);
            f.Bytes(1, 3, 1, 1, 1, 0, 1).Zeros(66);
            f.Bytes(0x98, 0x76, 0x5F).Zeros(4).Bytes(0x55, 0x59, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF).Bytes(0x01, 0x2F, 0xFF);
            f.Bytes(4, 1, 0x07, 0x99, 0xFF, 0xFF, 0xFF).Zeros(7);
            f.Bytes(0x23, 0x45, 12, 1).Bytes(1, 2, 3, 4, 5, 6, 7, 8);
            f.Bytes(0, 2).Zeros(6);
            f.Bytes(1, 11, 3, 1, 0, 0x14, 5).Ascii("ATZ", 26).Bytes(6, 0x02);

            // Save writes the built bytes to this test's temporary path and returns that path, so
            // the loader reads the same file.
            Network network = new FileHandler().LoadNetworkFromFile(f.Save(path));

            var panel = Assert.IsType<SK5208>(network.Sites.Single().Single());
            Assert.Equal("SK5208", panel.ModelName);
            Assert.Equal(("OPT-ID", (short)0x1234, "REV"), (panel.OptionId, panel.OptionSum, panel.OptionRevision));
            Assert.True(panel.DisplayTime && panel.DisplayDate && panel.DeadFrontEnabled);
            Assert.Equal("Banner two", panel.CustomBanner2);
            var stairs = (ConventionalZone)panel.Zones[0];
            Assert.Equal(30, panel.Zones.Count);
            Assert.Equal(("Stairs", 2, 1, 3, 0), (stairs.Name, stairs.ZoneType, stairs.ResponseTimeOption, stairs.Verification, stairs.ZoneClass));
            Assert.True(stairs.AllowDisable && stairs.AutoSilence && !stairs.ManualSilence);
            Assert.Equal(("1,3", "4"), (stairs.NACIndex, stairs.RelayIndex));
            // The filler zones are written as zeros, yet the second zone is expected to have
            // ZoneClass 1, while the named zone has 0.
            Assert.Equal(1, ((ConventionalZone)panel.Zones[1]).ZoneClass);
            Assert.True(panel.SoundPrealarm);
            Assert.Equal(1, panel.ClockSource);
            Assert.Equal((30, 10), (panel.PrealarmSeconds, panel.NacShutdownMinutes));
            Assert.Equal((3, 2, 11, 1), (panel.DstStartMonth, panel.DstStartWeek, panel.DstEndMonth, panel.DstEndWeek));
            Assert.Equal(4, ((ConventionalNac)panel.Nacs[3]).OutputPatternIndex);
            var temporal = panel.OutputPatterns[0];
            Assert.Equal(("Temporal", 2.5F), (temporal.Name, temporal.IncrementSeconds));
            // The named pattern's increments are compared as a sequence of ten enabled flags, so
            // both order and count matter.
            Assert.Equal(new[] { true, true, true, true, false, false, false, false, true, true },
                temporal.Increments.Select(i => i.Enabled));
            Assert.Equal(13, panel.OutputPatterns.Count);
            Assert.True(panel.Nacs[0].TriggerOnFire);
            Assert.False(panel.Nacs[0].Silence);
            Assert.True(panel.Relays[3].TriggerOnAcTrouble);
            // User codes and the computer account are decoded onto the network, not onto the
            // panel.
            Assert.Equal((1, "1234"), (network.UserCodes[0].Type, network.UserCodes[0].Code));
            var account = (ReportingAccount)panel.ReportingAccounts[0];
            Assert.Equal(("123", "11223344", "5551234"), (account.AccountNumber, account.Cic, account.PhoneNumber));
            Assert.Equal((1, 3, 1, 1), (account.Format, account.Retries, account.ReportAlarms, account.ReportTest));
            Assert.Equal(("98765", "5559", "012"),
                (network.ComputerAccount.AccountNumber, network.ComputerAccount.PhoneNumber, network.ComputerAccount.ComputerCode));
            var line = panel.PhoneLines[0];
            Assert.Equal(("Phone Line 1", 4, 1, "99"), (line.Name, line.Rings, line.DialType, line.Prefix));
            Assert.True(line.EnableLineMonitor && line.GroundStart && line.AnsweringMachineBypass);
            Assert.Equal((23, 45), (panel.AutoTestReportTime.Hour, panel.AutoTestReportTime.Minute));
            Assert.Equal((12, 1, 1, 8), (panel.LowACDelayHours, panel.ReportWalkTest, panel.ThreeOneFire, panel.ThreeOneTest));
            // Module IDs are counted per module type, so the same ID can appear under different
            // types, as 2 does here.
            Assert.Equal(new[] { 1, 3 }, panel.Modules.OfType<SK5235>().Select(m => m.ModuleID));
            Assert.Equal(new[] { 2 }, panel.Modules.OfType<SK5217>().Select(m => m.ModuleID));
            Assert.Equal(new[] { 2 }, panel.Modules.OfType<SK5280>().Select(m => m.ModuleID));
            var gateway = panel.Modules.OfType<SK5824>().Single();
            Assert.Equal((1, 11, 3, 1, 0), (gateway.ModuleID, gateway.BaudRate, gateway.DataBits, gateway.StopBits, gateway.Parity));
            Assert.True(gateway.IsParallelPortSupervised);
            // The modem string keeps its zero padding, hence the TrimEnd before the comparison.
            Assert.Equal(("ATZ", 1, 5, 6), (gateway.ModemInitString.TrimEnd('\0'), gateway.PortType, gateway.AnswerRings, gateway.AnswerBypassMode));
        }

        [Fact]
        public void LoadNetworkFromFile_LegacyIFP1000_DecodesOptionsAndZoneMappings()
        {
            var f = new LegacyFile("IFP1K");
            // Two blocks follow the header: the panel options asserted first below, then a single
            // zone record.
            f.Block(10).Bytes(0xA1, 0x1A).Zeros(104).Bytes(12).Zeros(5).Bytes(45).Zeros(2).Bytes(60).Zeros(14)
                .Bytes(1, 2, 3).Bytes(4, 5, 6, 7, 8, 1).Zeros(42);
            var groups = new byte[64];
            var cadences = new byte[64];
            groups[0] = 5; cadences[0] = 2;
            // Both grids are 64 bytes, indexed as row times 8 plus column, and each cell is set at
            // the same index in both; index 19 (row 2, column 3) pairs group 5 with cadence 4.
            groups[2 * 8 + 3] = 5; cadences[2 * 8 + 3] = 4;
            groups[7 * 8 + 1] = 9; cadences[7 * 8 + 1] = 1;
            // The zone name takes 21 UTF-16 characters, which is 42 bytes, zero-padded.
            f.Block(5000).Unicode("Lab", 21).Bytes(12, 3).Zeros(9);
            f.W.Write(groups);
            f.W.Write(cadences);
            f.Zeros(1).Bytes(1, 2, 3, 4).Zeros(1);

            Network network = new FileHandler().LoadNetworkFromFile(f.Save(path));

            var panel = Assert.IsType<IFP1000>(network.Sites.Single().Single());
            Assert.True(panel.DayNightSensitivityEnabled && panel.DeadFrontEnabled);
            Assert.Equal((1, 0, 0, 1), (panel.DisplayClockFormat, panel.ClockSource, panel.SLCProtocol, panel.ReportEventsBy));
            Assert.Equal((12, 45, 60), (panel.LowACDelayHours, panel.WaterFlowDelaySeconds, panel.PrealarmSeconds));
            Assert.Equal((1, 2, 3), (panel.FireDrill, panel.SysAux1, panel.SysAux2));
            Assert.Equal((4, 5, 6, 7, 8, true), (panel.Voice[0].Tone, panel.Voice[0].MsgRepeats, panel.Voice[0].InitMsgDelay,
                panel.Voice[0].MsgRepeatDelay, panel.Voice[0].Message, panel.Voice[0].RestartMsg));
            var zone = panel.Zones.Single();
            Assert.Equal(("Lab", 12, 3, 4), (zone.Name, zone.ID, zone.DetChar, zone.Cadence));
            var mapping = network.Mapping.Mapping.Single();
            Assert.Equal((12, 1), (mapping.ZoneID, mapping.ZonePID));
            // Group 5 is set in two cells yet must appear once, because ToDictionary would throw
            // on a duplicate key; both cells land in one zone mapping, with ManualPull carrying
            // cadence 2 and Det carrying cadence 4.
            var byGroup = network.Mapping.ZoneMapping.ToDictionary(z => z.Template_OR_Group_ID);
            Assert.Equal(new[] { 5, 9 }, byGroup.Keys.OrderBy(k => k));
            Assert.All(byGroup.Values, z => Assert.Equal(mapping.MappingID, z.MappingID));
            Assert.Equal("P1:Z12", byGroup[5].ZoneUIName);
            Assert.Equal((true, 2, true, 4, false), (byGroup[5].ManualPull.Enabled, byGroup[5].ManualPull.CadencePattern,
                byGroup[5].Det.Enabled, byGroup[5].Det.CadencePattern, byGroup[5].Trouble.Enabled));
            Assert.Equal((true, 1), (byGroup[9].Trouble.Enabled, byGroup[9].Trouble.CadencePattern));
        }

        [Fact]
        public void LoadNetworkFromFile_RejectsUnsupportedModelAndUnknownFormat()
        {
            // A file whose header is readable but names an unsupported model fails with
            // UnsupportedPanelException.
            Assert.Throws<UnsupportedPanelException>(() => new FileHandler().LoadNetworkFromFile(new LegacyFile("5700").Save(path)));

            File.WriteAllText(path, "plain text, not a panel file");
            // Content that is not a legacy panel file ends in a plain Exception with this message;
            // Assert.Throws checks the exact type, so a subclass would fail.
            var e = Assert.Throws<Exception>(() => new FileHandler().LoadNetworkFromFile(path));
            Assert.Equal("Unable to parse XML", e.Message);
        }

        [Fact]
        public void NetworkManager_MapsZonesAndManagesZoneEvents()
        {
            var network = new Network { Mapping = new MappingCollection() };
            var manager = new NetworkManager();
            manager.vSetNetwork(network);

            // Mapping the same zone twice leaves one entry, as the next assertion shows.
            manager.vMapZone(1, 4);
            manager.vMapZone(1, 4);
            manager.vMapZone(1, 5);
            Assert.Equal(new[] { 4, 5 }, network.Mapping.Mapping.Select(m => m.ZoneID));
            Guid zone4 = network.Mapping.Mapping[0].MappingID, zone5 = network.Mapping.Mapping[1].MappingID;

            manager.vAddZoneEvents(zone4, 1, 7, 4);
            manager.vAddZoneEvents(zone4, 1, 8, 4);
            manager.vAddZoneEvents(zone5, 1, 7, 5);
            // GetMappingObject finds an event by group, panel and mapping; asking with panel 2
            // instead of 1 finds nothing.
            var found = manager.GetMappingObject(8, 1, zone4);
            Assert.Equal(("P1:Z4", 8), (found.ZoneUIName, found.Template_OR_Group_ID));
            Assert.Null(manager.GetMappingObject(8, 2, zone4));

            // Events can be removed either by their EffectID or by mapping, panel and group.
            manager.vRemoveZoneEvents(found.EffectID);
            Assert.Null(manager.GetMappingObject(8, 1, zone4));
            manager.vRemoveZoneEvents(zone5, 1, 7);
            Assert.Null(manager.GetMappingObject(7, 1, zone5));

            // Unmapping zone 4 also drops its remaining event for group 7, which leaves
            // ZoneMapping empty.
            manager.vUnMapZone(1, 4);
            Assert.Equal(new[] { zone5 }, network.Mapping.Mapping.Select(m => m.MappingID));
            Assert.Empty(network.Mapping.ZoneMapping);
            manager.vRemoveMapping(zone5);
            Assert.Empty(network.Mapping.Mapping);
        }
    }
}
