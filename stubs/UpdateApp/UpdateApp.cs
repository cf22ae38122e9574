// Stand-in for the separate updater program that MainForm starts at start-up. The real updater asks
// the maker's update server, which can't be had here; this one only prints what it was given.

using System;

namespace UpdateApp
{
    /// <summary>
    /// Stand-in updater: prints its arguments and that no update server is reachable
    /// </summary>
    public class Program
    {
        static int Main(string[] args)
        {
            Console.WriteLine("UpdateApp stand-in: given [" + string.Join("] [", args) + "]; no update server is reachable here");
            return 0;
        }
    }
}
