/*
 * Exercises the module and zone bookkeeping of the SK5208 and IFP1000 panel managers. AddModules
 * takes a model, a first ID and a count, skips IDs already in use, stops at the model's limit and
 * returns how many it added. The panel's module, point and zone lists and the network's mappings
 * follow each change.
 */
using System.Linq;
using IxdaRen.Software.Framework.FireSystems.Common;
using IxdaRen.Software.Framework.FireSystems.Common.PanelManagers;
using IxdaRen.Software.Framework.FireSystems.ObjectModel;
using IxdaRen.Software.Framework.FireSystems.ObjectModel.Annunciators;
using IxdaRen.Software.Framework.FireSystems.ObjectModel.Expanders;
using IxdaRen.Software.Framework.FireSystems.ObjectModel.Panels;
using Xunit;

namespace FireSystems.Tests
{
    public class PanelManagerTests
    {
        [Fact]
        public void SK5208PanelManager_AddsSkipsLimitsAndDeletesModules()
        {
            var panel = (SK5208)PanelFactory.CreatePanel(PanelModels.SK5208);
            PanelManager manager = new SK5208PanelManager(panel);

            // For SK5235 the test expects IDs 1 to 6 at most: starting at 7 adds none, 3 to 4 adds
            // only 4 because 3 exists, and 5 to 8 adds 5 and 6.
            Assert.Equal(0, manager.AddModules(ModuleModels.SKSS_5235, 7, 1));
            Assert.Equal(3, manager.AddModules(ModuleModels.SKSS_5235, 1, 3));
            Assert.Equal(1, manager.AddModules(ModuleModels.SKSS_5235, 3, 2));
            Assert.Equal(2, manager.AddModules(ModuleModels.SKSS_5235, 5, 4));
            Assert.Equal(new[] { 1, 2, 3, 4, 5, 6 }, panel.Modules.OfType<SK5235>().Select(m => m.ModuleID));
            Assert.Equal(6, panel.AnnunciatorCount);
            Assert.Equal(2, manager.AddModules(ModuleModels.SKSS_5280, 1, 2));
            Assert.Equal(2, manager.AddModules(ModuleModels.SKSS_5217, 1, 2));
            // Only one SK5824 fits, so the next ID asked for it is the code
            // ErrorCodes.OBJECT_EXISTS, not a number.
            Assert.Equal(1, manager.AddModules(ModuleModels.SKSS_5824, 1, 2));
            Assert.Equal(ErrorCodes.OBJECT_EXISTS, manager.GetNextValidModuleID(ModuleModels.SKSS_5824));
            Assert.Equal(3, manager.GetNextValidModuleID(ModuleModels.SKSS_5280));

            // Deleting ID 2 frees it, and GetNextValidModuleID then returns the lowest free ID.
            manager.DeleteModule(panel.Modules.OfType<SK5235>().Single(m => m.ModuleID == 2));

            Assert.Equal(5, panel.AnnunciatorCount);
            Assert.Equal(2, manager.GetNextValidModuleID(ModuleModels.SKSS_5235));
            Assert.Equal(1, manager.AddModules(ModuleModels.SKSS_5235, 2, 1));
            Assert.Equal((16, 16), (manager.iGetPhNumMaxLength(), manager.iGetZoneNameLength()));
        }

        [Fact]
        public void IFP1000PanelManager_AddsModulesWithPointsUpToLimitsAndManagesZones()
        {
            var panel = (IFP1000)PanelFactory.CreatePanel(PanelModels.IFP1000);
            var network = new Network { Mapping = new MappingCollection() };
            var networkManager = new NetworkManager();
            networkManager.vSetNetwork(network);
            PanelManager manager = PanelManagerFactory.CreatePanelManager(panel);
            Assert.IsType<IFP1000PanelManager>(manager);
            // Without the network manager, adding zones would create no network mappings for the
            // assertion further down.
            manager.vSetNetworkManager(networkManager);

            // An SK5815 brings 198 points named after the module, with a three-digit point number
            // in each ID.
            Assert.Equal(1, manager.AddModules(ModuleModels.SKSS_5815, 1, 1));
            Assert.Equal(198, panel.Points.Count);
            Assert.Equal(("MODULE_1 POINT_198", "M001:P198"), (panel.Points[197].Name, panel.Points[197].ID));
            // The power supply adds eight points: six circuits, then two relays.
            Assert.Equal(1, manager.AddModules(ModuleModels.SKSS_RPS1K, 2, 1));
            var supply = panel.Points.Where(p => p.Module == 2).ToList();
            Assert.Equal(new[] { "MODULE_2 CKT_1", "MODULE_2 CKT_6", "MODULE_2 RELAY_1", "MODULE_2 RELAY_2" },
                new[] { supply[0].Name, supply[5].Name, supply[6].Name, supply[7].Name });
            Assert.Equal("M002:P008", supply[7].ID);
            // Asked for six annunciators from ID 2, the manager adds five; four more from ID 10
            // bring the panel to nine, and no further RA100 ID is offered.
            Assert.Equal(5, manager.AddModules(ModuleModels.SKSS_RA1K, 2, 6));
            Assert.Equal(4, manager.AddModules(ModuleModels.SKSS_RA100, 10, 6));
            Assert.Equal(9, panel.AnnunciatorCount);
            Assert.Equal(ErrorCodes.OBJECT_EXISTS, manager.GetNextValidModuleID(ModuleModels.SKSS_RA100));
            Assert.Equal(8, manager.GetNextValidModuleID(ModuleModels.SKSS_5880));

            manager.DeleteModule(panel.Modules.OfType<SK5815>().Single());

            // Deleting the expander removes its 198 points and leaves the supply's eight.
            Assert.Equal(8, panel.Points.Count);
            Assert.Equal(0, panel.ExpanderCount);
            Assert.Equal(1, manager.GetNextValidModuleID(ModuleModels.SKSS_5815));

            Assert.Equal(3, manager.AddZones(1, 3));
            // Zone IDs follow the same rule as modules: 3 exists, so only 4 is added, and each
            // added zone gets a network mapping.
            Assert.Equal(1, manager.AddZones(3, 2));
            Assert.Equal(new[] { 1, 2, 3, 4 }, panel.Zones.Select(z => z.ID));
            Assert.Equal(4, network.Mapping.Mapping.Count);
            Assert.Equal(5, manager.GetNextValidZoneID());
            panel.Points[0].Zone = 3;
            // Zone 1 is refused, zone 3 is refused while a point is assigned to it, and zone 2 is
            // removed, after which 2 is the next free ID.
            Assert.Equal(ErrorCodes.ZONEGRP1_DELETED, manager.DeleteZone(panel.Zones[0]));
            Assert.Equal(ErrorCodes.ZONEGRP_ASSOCIATED, manager.DeleteZone(panel.Zones[2]));
            Assert.Equal(ErrorCodes.RET_SUCCESS, manager.DeleteZone(panel.Zones[1]));
            Assert.Equal(2, manager.GetNextValidZoneID());
        }
    }
}
