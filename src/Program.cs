/*
 * Runs Main on a single-threaded apartment thread, then calls Bootstrapper.installDirectX.
 */
using System;

namespace krnlss
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Bootstrapper.installDirectX();
        }
    }
}
