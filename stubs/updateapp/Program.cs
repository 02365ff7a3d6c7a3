// Stand-in for the product's updater, updateapp.exe, which the client starts with its product code when the server
// offers a newer version. The real updater is another program that no registry serves: this one only says so.
using System;

namespace UpdateApp
{
    internal static class Program
    {
        private static int Main(string[] args)
        {
            string code = args.Length > 0 ? args[0] : string.Empty;
            Console.WriteLine("updateapp ({0}): stands in for the updater; no update package can be had here.", code);
            return 0;
        }
    }
}
