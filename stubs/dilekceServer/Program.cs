// Stand-in for the deep-learning helper server dilekceServer.exe, a separate program that this
// project doesn't hold. It prints a line or two about itself and ends.
using System;
using System.Diagnostics;
using System.IO;

namespace dilekceServer
{
    static class Program
    {
        static void Main(string[] args)
        {
            Console.WriteLine("dilekceServer stand-in, process id: " + Process.GetCurrentProcess().Id);
            Console.WriteLine("folder: " + Directory.GetCurrentDirectory());
        }
    }
}
