using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using Mono.Data.Sqlite;
using Xunit;

namespace MakeConfirmation.Tests
{
    /// <summary>
    /// A copy of the built program in a temp folder of its own, laid out as the program expects:
    /// Client/ with the exe and HZ2021.ini, AdtSystem/函证.DLL made from the shipped schema, and the
    /// output folder that [File] Path names.
    /// </summary>
    sealed class ProgramRun : IDisposable
    {
        static readonly string Project = FindProject();
        readonly string root = Path.Combine(Path.GetTempPath(), "MakeConfirmation-" + Guid.NewGuid().ToString("N"));
        readonly string database;
        public readonly string Client;
        public readonly string Output;

        public ProgramRun(bool withIni = true)
        {
            Client = Directory.CreateDirectory(Path.Combine(root, "Client")).FullName;
            Output = Path.Combine(root, "out") + "/";
            foreach (string file in Directory.GetFiles(Path.Combine(Project, "Client")))
                if (Path.GetFileName(file) != "HZ2021.ini")
                    File.Copy(file, Path.Combine(Client, Path.GetFileName(file)));
            if (withIni)
                File.WriteAllText(Path.Combine(Client, "HZ2021.ini"), "[File]\r\nPath=" + Output + "\r\nNameStart=测 试\r\n");
            database = Path.Combine(Directory.CreateDirectory(Path.Combine(root, "AdtSystem")).FullName, "函证.DLL");
            Execute(File.ReadAllText(Path.Combine(Project, "AdtSystem", "函证.sql")));
        }

        static string FindProject()
        {
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            while (!Directory.Exists(Path.Combine(dir, "001_MakeConfirmation")))
                dir = Path.GetDirectoryName(dir.TrimEnd('/'));
            return Path.Combine(dir, "001_MakeConfirmation");
        }

        void Execute(string sql, params string[] values)
        {
            using (SqliteConnection connection = new SqliteConnection("Data Source=" + database))
            using (SqliteCommand command = connection.CreateCommand())
            {
                connection.Open();
                command.CommandText = sql;
                foreach (string value in values)
                    command.Parameters.AddWithValue(null, value);
                command.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Adds a row; each column is given as "name=value".
        /// </summary>
        public void Insert(string table, params string[] columns)
        {
            string[] names = columns.Select(c => c.Substring(0, c.IndexOf('='))).ToArray();
            Execute("INSERT INTO [" + table + "] ([" + string.Join("],[", names) + "]) VALUES (" + string.Join(",", names.Select(n => "?")) + ")",
                    columns.Select(c => c.Substring(c.IndexOf('=') + 1)).ToArray());
        }

        /// <summary>
        /// A key of HZ2021.ini's [process] section, or null while it is missing.
        /// </summary>
        public string Process(string key)
        {
            string path = Path.Combine(Client, "HZ2021.ini");
            if (!File.Exists(path)) return null;
            bool inProcess = false;
            foreach (string line in File.ReadAllLines(path))
            {
                if (line.StartsWith("[")) inProcess = line == "[process]";
                else if (inProcess && line.StartsWith(key + "=")) return line.Substring(key.Length + 1);
            }
            return null;
        }

        public string[] Documents()
        {
            return Directory.Exists(Output) ? Directory.GetFiles(Output) : new string[0];
        }

        /// <summary>
        /// Starts the program with the argument, the way the calling program does, and returns what
        /// it printed. A run that ends in a message box is ended, by its id, once it has written
        /// End and ErrorInf; dismiss, when given, answers the message box instead.
        /// </summary>
        public string Run(string argument, bool blocks = false, Action dismiss = null)
        {
            ProcessStartInfo start = new ProcessStartInfo("mono", "MakeConfirmation.exe " + argument);
            start.WorkingDirectory = Client;
            start.UseShellExecute = false;
            start.RedirectStandardOutput = true;
            start.RedirectStandardError = true;
            start.EnvironmentVariables["MONO_IOMAP"] = "all";
            using (Process program = System.Diagnostics.Process.Start(start))
            {
                try
                {
                    var output = program.StandardOutput.ReadToEndAsync();
                    var error = program.StandardError.ReadToEndAsync();
                    if (dismiss != null) dismiss();
                    if (blocks)
                    {
                        for (int i = 0; i < 600 && (Process("End") != "OK" || Process("ErrorInf") == null); i++)
                            Thread.Sleep(100);
                        Assert.False(program.HasExited, "the program should wait at its message box");
                        program.Kill();
                    }
                    Assert.True(program.WaitForExit(60000), "the program did not end");
                    return output.Result + error.Result;
                }
                finally
                {
                    // No message box of a failed run is left for a later run to meet.
                    if (!program.HasExited) program.Kill();
                }
            }
        }

        public void Dispose()
        {
            Directory.Delete(root, true);
        }
    }
}
