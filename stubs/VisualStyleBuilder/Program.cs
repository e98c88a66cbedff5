// Stand-in for the style builder program of an installed distribution (VisualStyleBuilder.exe):
// prints that it started, with its arguments.
using System;

namespace VisualStyleBuilder.StandIn
{
    internal static class Program
    {
        private static void Main(string[] args)
        {
            Console.WriteLine("VisualStyleBuilder started from {0} with {1} argument(s){2}",
                AppDomain.CurrentDomain.BaseDirectory, args.Length, args.Length == 0 ? "" : ": " + string.Join(" ", args));
        }
    }
}
