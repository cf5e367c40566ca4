// Stand-in for the service's setups, SetupMini.exe and Setup.exe: appends one line, its own file name
// and arguments, to setup.log in the temp folder, and exits.
using System;
using System.IO;
using System.Reflection;

static class Program
{
    static void Main(string[] args)
    {
        File.AppendAllText(Path.Combine(Path.GetTempPath(), "setup.log"),
            Path.GetFileName(Assembly.GetEntryAssembly().Location) + " " + string.Join(" ", args) + Environment.NewLine);
    }
}
