// Stand-in for the Jet 4.0 OLE DB provider (System.Data.OleDb and an Access file), which is
// Windows-only. It holds only the members Form1 calls and hands the work on to Mono.Data.Sqlite:
// the database named by the connection string's Data Source is an SQLite file here (its schema is
// AdtSystem/函证.sql). Compiled into the program, these types win over System.Data's (CS0436).
using Mono.Data.Sqlite;
using System.Data.Common;

namespace System.Data.OleDb
{
    public sealed class OleDbConnection : IDisposable
    {
        internal readonly SqliteConnection Sqlite;

        /// <summary>
        /// Keeps only the Data Source of a Jet connection string, with "\" read as "/". As with Jet,
        /// Open fails when the file is missing.
        /// </summary>
        public OleDbConnection(string connectionString)
        {
            DbConnectionStringBuilder jet = new DbConnectionStringBuilder();
            jet.ConnectionString = connectionString;
            string file = ((string)jet["Data Source"]).Replace('\\', '/');
            Sqlite = new SqliteConnection("Data Source=" + file + ";FailIfMissing=True");
        }

        public ConnectionState State { get { return Sqlite.State; } }
        public void Open() { Sqlite.Open(); }
        public void Close() { Sqlite.Close(); }
        public void Dispose() { Sqlite.Dispose(); }
    }

    public sealed class OleDbDataAdapter : IDisposable
    {
        private readonly SqliteDataAdapter adapter;

        public OleDbDataAdapter(string selectCommandText, OleDbConnection selectConnection)
        {
            adapter = new SqliteDataAdapter(selectCommandText, selectConnection.Sqlite);
            SelectCommand = new OleDbCommand(adapter.SelectCommand.Parameters);
        }

        public OleDbCommand SelectCommand { get; private set; }
        public int Fill(DataSet dataSet) { return adapter.Fill(dataSet); }
        public void Dispose() { adapter.Dispose(); }
    }

    public sealed class OleDbCommand
    {
        internal OleDbCommand(SqliteParameterCollection parameters)
        {
            Parameters = new OleDbParameterCollection(parameters);
        }

        public OleDbParameterCollection Parameters { get; private set; }
    }

    public sealed class OleDbParameterCollection
    {
        private readonly SqliteParameterCollection parameters;

        internal OleDbParameterCollection(SqliteParameterCollection parameters)
        {
            this.parameters = parameters;
        }

        /// <summary>
        /// OLE DB binds "?" placeholders by position whatever name a value is added under, so the
        /// value goes to SQLite unnamed, which binds it to the next "?".
        /// </summary>
        public void AddWithValue(string parameterName, object value)
        {
            parameters.AddWithValue(null, value);
        }
    }
}
