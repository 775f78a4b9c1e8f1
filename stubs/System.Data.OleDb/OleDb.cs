// Stand-in for the Access (Jet OLE DB) provider behind System.Data.OleDb, which Mono does not implement:
// the OleDb classes that the program calls, working on a SQLite file through System.Data.SQLite.
// It is compiled into the program, where it wins over the framework's System.Data.OleDb (CS0436).
using System.Collections.Generic;
using System.Data.Common;
using System.Data.SQLite;

namespace System.Data.OleDb
{
    public class OleDbConnection : IDisposable
    {
        internal readonly SQLiteConnection Connection;

        /// <summary>
        /// Takes a Jet connection string and opens the file that its Data Source names.
        /// </summary>
        public OleDbConnection(string connectionString)
        {
            DbConnectionStringBuilder jet = new DbConnectionStringBuilder { ConnectionString = connectionString };
            Connection = new SQLiteConnection(new SQLiteConnectionStringBuilder { DataSource = (string)jet["Data Source"] }.ConnectionString);
        }

        public ConnectionState State { get { return Connection.State; } }

        public void Open() { Connection.Open(); }

        public void Close() { Connection.Close(); }

        public OleDbTransaction BeginTransaction() { return new OleDbTransaction(Connection.BeginTransaction()); }

        public void Dispose() { Connection.Dispose(); }
    }

    public class OleDbTransaction
    {
        internal readonly SQLiteTransaction Transaction;

        internal OleDbTransaction(SQLiteTransaction transaction) { Transaction = transaction; }

        public void Commit() { Transaction.Commit(); }
    }

    /// <summary>
    /// OleDb parameters are positional: each value binds to the next "?" whatever its name.
    /// </summary>
    public class OleDbParameterCollection : List<object>
    {
        public void AddWithValue(string parameterName, object value) { Add(value); }
    }

    public class OleDbCommand : IDisposable
    {
        private readonly OleDbTransaction transaction;

        public OleDbCommand() { }

        public OleDbCommand(string cmdText, OleDbConnection connection, OleDbTransaction transaction = null)
        {
            CommandText = cmdText;
            Connection = connection;
            this.transaction = transaction;
        }

        public CommandType CommandType { get; set; }
        public string CommandText { get; set; }
        public OleDbConnection Connection { get; set; }
        public OleDbParameterCollection Parameters { get; } = new OleDbParameterCollection();

        internal SQLiteCommand Create()
        {
            SQLiteCommand command = new SQLiteCommand(CommandText, Connection.Connection, transaction == null ? null : transaction.Transaction);
            foreach (object value in Parameters)
            {
                command.Parameters.Add(new SQLiteParameter { Value = value });
            }
            return command;
        }

        public int ExecuteNonQuery()
        {
            using (SQLiteCommand command = Create())
            {
                return command.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// The rows are read at once, so no statement stays open on the file; CloseConnection then
        /// closes the connection as the reader's Close would.
        /// </summary>
        public OleDbDataReader ExecuteReader(CommandBehavior behavior)
        {
            DataTable table = new DataTable();
            using (SQLiteCommand command = Create())
            using (SQLiteDataReader reader = command.ExecuteReader())
            {
                table.Load(reader);
            }
            if ((behavior & CommandBehavior.CloseConnection) != 0)
            {
                Connection.Close();
            }
            return new OleDbDataReader(table.CreateDataReader());
        }

        public void Dispose() { }
    }

    public class OleDbDataReader : IDisposable
    {
        private readonly DataTableReader reader;

        internal OleDbDataReader(DataTableReader reader) { this.reader = reader; }

        public bool HasRows { get { return reader.HasRows; } }

        public bool Read() { return reader.Read(); }

        public string GetString(int ordinal) { return reader.GetString(ordinal); }

        public void Close() { reader.Close(); }

        public void Dispose() { reader.Dispose(); }
    }

    public class OleDbDataAdapter : IDisposable
    {
        public OleDbDataAdapter(string selectCommandText, OleDbConnection selectConnection)
        {
            SelectCommand = new OleDbCommand(selectCommandText, selectConnection);
        }

        public OleDbCommand SelectCommand { get; }

        public int Fill(DataTable dataTable)
        {
            using (SQLiteDataAdapter adapter = new SQLiteDataAdapter(SelectCommand.Create()))
            {
                return adapter.Fill(dataTable);
            }
        }

        public void Dispose() { }
    }
}
