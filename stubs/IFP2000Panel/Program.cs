// Starts the IFP2000 panel stand-in alone: dotnet run --project stubs/IFP2000Panel [-- --no-boot-version]
using System;
using System.Net;
using System.Threading;
using IxdaRen.Software.Framework.FireSystems.Stubs;

using (var panel = new IFP2000PanelStandIn(IPAddress.Loopback))
{
    if (Array.IndexOf(args, "--no-boot-version") >= 0)
    {
        panel.BootVersion = string.Empty;
    }
    Console.WriteLine("IFP2000 stand-in listening on 127.0.0.1:" + IFP2000PanelStandIn.Port + " (status: " + panel.Status + "). Ctrl+C stops it.");
    Thread.Sleep(Timeout.Infinite);
}
