// Stand-in for the programs Learn starts but this machine lacks: the dictionaries EBWin.exe
// (started as "EBWin.exe /S=word") and BS3.exe ("BS3.exe /i word"), and the compare tool DF.exe
// ("DF.exe file1 file2"). Copied under one of those names, it writes the name it was started
// under and its arguments to standard error and appends them, tab-separated, as one line to
// stand-in.log beside itself, then exits.
using System;
using System.IO;
using System.Reflection;
using System.Text;

namespace ToolStandIn
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            string exe = Assembly.GetEntryAssembly().Location;
            string line = Path.GetFileName(exe) + "\t" + string.Join("\t", args);
            Console.Error.WriteLine(line);
            File.AppendAllText(Path.Combine(Path.GetDirectoryName(exe), "stand-in.log"), line + "\n", Encoding.UTF8);
            return 0;
        }
    }
}
