// Stand-in for the dock's web service: runs DockdServer until killed.
// Usage: mono Dockd.exe [stateFile] [prefix]
// (defaults: dockd.json beside the exe, http://127.0.0.1:8000/)
using System;
using System.Threading;

namespace Dockd
{
    internal static class Program
    {
        private static void Main(string[] args)
        {
            string stateFile = args.Length > 0 ? args[0] : null;
            string prefix = args.Length > 1 ? args[1] : null;

            DockdServer.Start(stateFile, prefix);
            Console.WriteLine("Dockd listening on " + (prefix ?? DockdServer.DefaultPrefix));
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
