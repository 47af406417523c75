/*
 * Entry point: runs the wrapper example, then, after a blank line, the device list example, each
 * under its own console heading.
 */
using System;

namespace Examples
{
    static class Program
    {
        static void Main()
        {
            Console.WriteLine("== DCWlanWrap, called as the native app would ==");
            WlanExample.Run();
            Console.WriteLine();
            Console.WriteLine("== Pritebex.DirectClient, with the framework's part done here ==");
            DirectClientExample.Run();
        }
    }
}
