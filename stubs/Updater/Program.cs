// Stand-in for the maker's updater, which asks an update server that can't be had here. DrariNor
// starts it as updater.exe: with /silent five seconds after start (it says nothing), and with
// /checknow from the toolbar's updates button (it says no update service is reachable).
using System;

namespace Updater
{
    internal static class Program
    {
        private static int Main(string[] args)
        {
            if (Array.IndexOf(args, "/checknow") >= 0)
                Console.WriteLine("No update service is reachable here; no update was checked.");
            return 0;
        }
    }
}
