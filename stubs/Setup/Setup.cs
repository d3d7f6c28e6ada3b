// Stand-in for the launcher setup: records that it ran in JalveZoSetup.log beside itself.
using System.IO;
using System.Reflection;

static class Setup
{
    static void Main(string[] args)
    {
        // Started by a Windows path under Mono, the path may hold backslashes.
        string folder = Path.GetDirectoryName(Assembly.GetEntryAssembly().Location.Replace('\\', '/'));
        File.AppendAllText(Path.Combine(folder, "JalveZoSetup.log"), "JalveZoSetup ran " + string.Join(" ", args) + "\n");
    }
}
