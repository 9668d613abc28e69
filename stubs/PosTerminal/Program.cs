// Stand-in for the POS terminal program (POS_EXE\PosWin32.exe), which is not part of this project: Setup Manager
// only starts it. It records each start as a line (time, working folder, arguments) in PosWin32.started in its
// working folder, then exits.
using System;
using System.IO;

namespace DalveRio.Stubs.PosTerminal
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            File.AppendAllText("PosWin32.started", $"{DateTime.Now:o} {Environment.CurrentDirectory} {string.Join(" ", args)}{Environment.NewLine}");
        }
    }
}
