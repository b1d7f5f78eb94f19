/*
 * Stands in for NetworkAdapterConfigurator.exe, the tool LANSettingsClient starts (as administrator) to set
 * this PC's network adapter to reach the unit after a LAN write. This stand-in changes no adapter: it says so
 * and exits with ManagementNetworkAdapterResultType.Success, so the LAN write goes on.
 */
using System;

namespace NetworkAdapterConfigurator
{
    internal static class Program
    {
        private static int Main()
        {
            Console.WriteLine("NetworkAdapterConfigurator stand-in: no network adapter changed.");
            return (int)ManagementNetworkAdapterResultType.Success;
        }
    }
}
