// Stand-in for the Windows shell's "open" (Process.Start of a document or of explorer.exe with a
// folder). Mono on Linux cannot open a document this way and has no explorer.exe, so this type,
// compiled into the program, takes the place of System.Diagnostics.Process for Form1 (CS0436):
// it prints what it was asked to open to standard output and starts nothing.
namespace System.Diagnostics
{
    public class Process
    {
        public static Process Start(string fileName)
        {
            Console.WriteLine("open: " + fileName);
            return null;
        }

        public static Process Start(string fileName, string arguments)
        {
            Console.WriteLine("open: " + fileName + " " + arguments);
            return null;
        }
    }
}
