// Stand-in for the game executable (Oblivion.exe) that the launcher starts; the game itself is not
// rebuilt. It only records that it was started, and in which folder, in started.txt beside itself.
using System;
using System.IO;

static class Program
{
    static void Main()
    {
        // Its own folder from its path: under Mono, BaseDirectory ignores a backslash in the path
        // the launcher starts it by.
        File.AppendAllText(Path.Combine(Path.GetDirectoryName(typeof(Program).Assembly.Location), "started.txt"),
            DateTime.Now.ToString("s") + " " + Environment.CurrentDirectory + Environment.NewLine);
    }
}
