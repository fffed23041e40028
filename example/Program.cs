// A configuration program's part, in short: build a network, add modules, map a zone, save and
// load the network, load a legacy panel file, and read an IFP2000's status.
// Usage: dotnet run --project example -- <network.xml> [legacy panel file]
using System;
using System.Linq;
using System.Net;
using IxdaRen.Software.Framework.FireSystems.Common;
using IxdaRen.Software.Framework.FireSystems.ObjectModel;
using IxdaRen.Software.Framework.FireSystems.ObjectModel.Panels;

if (args.Length < 1)
{
    Console.Error.WriteLine("usage: dotnet run --project example -- <network.xml> [legacy panel file]");
    // Exit code 2 marks a usage error, and 0 is returned at the end.
    return 2;
}

// The factory's result is cast to the concrete type, so these models must yield an SK5208 and an
// IFP2000.
var sk5208 = (SK5208)PanelFactory.CreatePanel(PanelModels.SK5208);
sk5208.Zones.Add(new ConventionalZone(1) { Name = "Lobby" });
var ifp2000 = (IFP2000)PanelFactory.CreatePanel(PanelModels.IFP2000);

ifp2000.SerialNumber = "123456";
// Mapping gets a fresh collection here because the zone calls below read and fill network.Mapping.
var network = new Network { Mapping = new MappingCollection() };
network.Sites.Add(new Site { sk5208, ifp2000 });
Console.WriteLine("Network: " + string.Join(", ", network.Sites[0].Select(p => p.Model)));

PanelManager sk5208Manager = PanelManagerFactory.CreatePanelManager(sk5208);
// The printed count is the sum of both AddModules results.
int added = sk5208Manager.AddModules(ModuleModels.SKSS_5235, 1, 2) + sk5208Manager.AddModules(ModuleModels.SKSS_5824, 1, 1);
Console.WriteLine("SK5208 modules added: " + added + " (" + string.Join(", ", sk5208.Modules.Select(m => m.Name + " " + m.ModuleID)) + ")");

var networkManager = new NetworkManager();
networkManager.vSetNetwork(network);
networkManager.vMapZone(sk5208.PanelID, 1);
// Takes the first mapping's ID, relying on the collection created above having started empty.
networkManager.vAddZoneEvents(network.Mapping.Mapping[0].MappingID, sk5208.PanelID, 1, 1);
Console.WriteLine("Zone mapped: " + network.Mapping.ZoneMapping[0].ZoneUIName + " -> group " + network.Mapping.ZoneMapping[0].Template_OR_Group_ID);

var files = new FileHandler();
files.SaveNetworkToFile(network, args[0]);
// Loading the file just written checks the round trip; the counts printed next come from the
// loaded copy, not from the network that was built.
Network loaded = files.LoadNetworkFromFile(args[0]);
Console.WriteLine("Saved and loaded " + args[0] + ": " + loaded.Sites[0].Count + " panels, "
    + loaded.Sites[0][0].Modules.Count + " SK5208 modules, " + loaded.Mapping.ZoneMapping.Count + " zone mapping");

if (args.Length > 1)
{
    // The legacy file goes through the same loader, and its panel is read at site 0, position 0.
    Network legacy = files.LoadNetworkFromFile(args[1]);
    AbstractPanel panel = legacy.Sites[0][0];
    Console.WriteLine("Legacy file " + args[1] + ": " + panel.Model + " with " + panel.Zones.Count + " zones");
}

PanelManager ifp2000Manager = PanelManagerFactory.CreatePanelManager(ifp2000);
// The defaults are set from the serial number assigned earlier.
ifp2000Manager.SetDefaults(ifp2000.SerialNumber);
// The panel is pointed at this machine only after its defaults are set.
ifp2000.IpAddress = IPAddress.Loopback;
Console.WriteLine("IFP2000 " + ifp2000.Hostname + " at 127.0.0.1: status " + ifp2000Manager.GetStatus(null));
return 0;
