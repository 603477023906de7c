// Stand-in for the external MboxConverter.exe that Convert Now starts: the real converter can't be
// had here, so this one converts nothing; it prints the arguments it was given and exits 0.
using System;

namespace MboxConverter
{
    static class Program
    {
        static int Main(string[] args)
        {
            Console.WriteLine("MboxConverter stand-in: " + string.Join(" ", args));
            return 0;
        }
    }
}
