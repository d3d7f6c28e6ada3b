// Stand-in for the launcher setup: records that it ran in JalveZoSetup.log beside itself.
using System;
using System.IO;

static class Setup
{
    static void Main(string[] args)
    {
        File.AppendAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "JalveZoSetup.log"), "JalveZoSetup ran " + string.Join(" ", args) + "\n");
    }
}
