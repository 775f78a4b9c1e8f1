/*
 * Gives each typed-table adapter of DataSetModel its SQLite access. A connection is built from the
 * stored setting on first use, and a data adapter is created on first use with write commands
 * derived from the typed table's own columns and key. Helpers bind values to ? marks by position.
 * The whole-table Fill and GetData, and the protected FillBy, GetDataBy and Execute that derived
 * adapters call with fixed SQL, all run through Adapter and Connection. Every select installs a
 * new Adapter.SelectCommand, while the insert, update and delete commands are built once and
 * reused by each Update overload.
 */
namespace Welmedor.PartBuilder.Data.DataSetModelTableAdapters {
    using System;
    using System.Data;
    using System.Data.SQLite;
    using System.Text;

    /// <summary>
    /// What the table adapters of DataSetModel share: the connection, the data adapter whose
    /// insert, update and delete commands are built from the typed table's columns and key, and
    /// the plumbing that runs each named query with its values bound to the ? marks in order.
    /// </summary>
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    public abstract class ModelTableAdapter<TTable> : global::System.ComponentModel.Component where TTable : DataTable, new() {

        /// <summary>
        /// Stays null until Adapter is first read; after that the same adapter, with its generated
        /// commands, serves every later call.
        /// </summary>
        private SQLiteDataAdapter _adapter;

        /// <summary>
        /// Null until it is read or assigned; the getter builds one from the SQLiteConnectionString
        /// setting without opening it.
        /// </summary>
        private SQLiteConnection _connection;

        protected ModelTableAdapter() {
            // Makes FillBy empty the caller's table before loading, unless a caller turns this
            // off.
            this.ClearBeforeFill = true;
        }

        protected internal SQLiteDataAdapter Adapter {
            get {
                // Building the adapter on first read lets Connection be assigned before any
                // command exists, so the generated commands take the assigned connection.
                if ((this._adapter == null)) {
                    this.InitAdapter();
                }
                return this._adapter;
            }
        }

        public SQLiteConnection Connection {
            get {
                if ((this._connection == null)) {
                    this._connection = new SQLiteConnection();
                    this._connection.ConnectionString = global::Welmedor.PartBuilder.Data.Properties.Settings.Default.SQLiteConnectionString;
                }
                return this._connection;
            }
            set {
                this._connection = value;
                // _connection is assigned before Adapter is read because that read may run
                // InitAdapter, which takes Connection for its commands; in the other order a fresh
                // default connection would be created for them. The loop re-points commands
                // already built. Select commands are left out because NewCommand reads Connection
                // each time it builds one.
                foreach (SQLiteCommand command in new SQLiteCommand[] { this.Adapter.InsertCommand, this.Adapter.UpdateCommand, this.Adapter.DeleteCommand }) {
                    if ((command != null)) {
                        command.Connection = value;
                    }
                }
            }
        }

        public bool ClearBeforeFill { get; set; }

        /// <summary>
        /// Inserts leave out a column the database numbers (negative autoincrement step) and read
        /// the row back, so the row gets the id the database gave it. Read-only columns are joined
        /// in by a query and never written. Updates and deletes find the row by its key; a table
        /// without a key gets neither.
        /// </summary>
        private void InitAdapter() {
            // A new instance of the typed table only supplies the table name, columns and primary
            // key; no rows are ever put in it.
            TTable table = new TTable();
            string name = table.TableName;
            this._adapter = new SQLiteDataAdapter();
            // Maps the default source name "Table", which the adapter gives the first result set,
            // to the typed table's name, so Fill and Update by DataSet find this table.
            this._adapter.TableMappings.Add("Table", name);
            StringBuilder columns = new StringBuilder();
            StringBuilder values = new StringBuilder();
            StringBuilder sets = new StringBuilder();
            SQLiteCommand insert = new SQLiteCommand();
            SQLiteCommand update = new SQLiteCommand();
            DataColumn autoColumn = null;
            foreach (DataColumn column in table.Columns) {
                // Read-only columns are left out of both statements and get no parameter.
                if (column.ReadOnly) {
                    continue;
                }
                if ((sets.Length > 0)) {
                    sets.Append(", ");
                }
                // The SET entry and its parameter are added together so the n-th ? and the n-th
                // parameter always name the same column. For writable columns A and B and key K,
                // the result is UPDATE [T] SET [A] = ?, [B] = ? WHERE [K] = ?, with parameters A,
                // B, K in that order.
                sets.Append("[" + column.ColumnName + "] = ?");
                update.Parameters.Add(NewParameter(column, DataRowVersion.Current));
                // The database-numbered column is still written by updates, since it joined the
                // SET list above, but it is skipped from the insert. If more than one column
                // qualifies, each is skipped and only the last one is used to read the row back.
                if ((column.AutoIncrement && (column.AutoIncrementStep < 0))) {
                    autoColumn = column;
                    continue;
                }
                if ((columns.Length > 0)) {
                    columns.Append(", ");
                    values.Append(", ");
                }
                columns.Append("[" + column.ColumnName + "]");
                values.Append("?");
                insert.Parameters.Add(NewParameter(column, DataRowVersion.Current));
            }
            insert.CommandText = ("INSERT INTO [" + name + "] (" + columns + ") VALUES (" + values + ")");
            if ((autoColumn != null)) {
                // last_insert_rowid() gives the rowid of the connection's latest insert, and
                // FirstReturnedRecord copies that row's values into the DataRow, replacing the id
                // the DataTable generated for it.
                insert.CommandText += ("; SELECT * FROM [" + name + "] WHERE [" + autoColumn.ColumnName + "] = last_insert_rowid()");
                insert.UpdatedRowSource = UpdateRowSource.FirstReturnedRecord;
            }
            else {
                insert.UpdatedRowSource = UpdateRowSource.None;
            }
            insert.Connection = this.Connection;
            this._adapter.InsertCommand = insert;
            // Without a key no update or delete command exists, and DbDataAdapter.Update throws
            // when it meets a modified or deleted row.
            if ((table.PrimaryKey.Length > 0)) {
                StringBuilder where = new StringBuilder();
                SQLiteCommand delete = new SQLiteCommand();
                foreach (DataColumn key in table.PrimaryKey) {
                    if ((where.Length > 0)) {
                        where.Append(" AND ");
                    }
                    where.Append("[" + key.ColumnName + "] = ?");
                    // The Original version makes the WHERE find the row by the key it had when
                    // loaded, even if the key column was edited since.
                    update.Parameters.Add(NewParameter(key, DataRowVersion.Original));
                    delete.Parameters.Add(NewParameter(key, DataRowVersion.Original));
                }
                update.CommandText = ("UPDATE [" + name + "] SET " + sets + " WHERE " + where);
                update.UpdatedRowSource = UpdateRowSource.None;
                update.Connection = this.Connection;
                this._adapter.UpdateCommand = update;
                delete.CommandText = ("DELETE FROM [" + name + "] WHERE " + where);
                delete.Connection = this.Connection;
                this._adapter.DeleteCommand = delete;
            }
        }

        /// <summary>
        /// The parameter gets no value here; at Update time the adapter copies it from the named
        /// column of each row, in the version given.
        /// </summary>
        private static SQLiteParameter NewParameter(DataColumn column, DataRowVersion version) {
            SQLiteParameter parameter = new SQLiteParameter();
            parameter.SourceColumn = column.ColumnName;
            parameter.SourceVersion = version;
            return parameter;
        }

        private SQLiteCommand NewCommand(string commandText, object[] values) {
            SQLiteCommand command = new SQLiteCommand(commandText, this.Connection);
            foreach (object value in values) {
                SQLiteParameter parameter = new SQLiteParameter();
                // A null argument, including an empty int?, becomes DBNull so that SQLite binds
                // NULL. The parameters have no names, so binding follows the order of the values.
                parameter.Value = (value ?? DBNull.Value);
                command.Parameters.Add(parameter);
            }
            return command;
        }

        public virtual int Fill(TTable dataTable) {
            // The table name comes from the passed table and is bracket-quoted.
            return this.FillBy(dataTable, ("SELECT * FROM [" + dataTable.TableName + "]"));
        }

        public virtual TTable GetData() {
            TTable dataTable = new TTable();
            this.Fill(dataTable);
            return dataTable;
        }

        protected int FillBy(TTable dataTable, string commandText, params object[] values) {
            // Replacing SelectCommand on each call means the command left behind is always that of
            // the last select run through this adapter.
            this.Adapter.SelectCommand = this.NewCommand(commandText, values);
            if ((this.ClearBeforeFill == true)) {
                // With clearing off, DbDataAdapter.Fill refreshes rows whose primary key is
                // already present and appends the rest, so a table without a key collects
                // duplicates on repeated fills.
                dataTable.Clear();
            }
            // Returns the number of rows added or refreshed.
            return this.Adapter.Fill(dataTable);
        }

        protected TTable GetDataBy(string commandText, params object[] values) {
            TTable dataTable = new TTable();
            // ClearBeforeFill is not consulted here because the table is new and empty.
            this.Adapter.SelectCommand = this.NewCommand(commandText, values);
            this.Adapter.Fill(dataTable);
            return dataTable;
        }

        /// <summary>
        /// Runs a statement that returns no rows, opening the connection only for the call when it
        /// was closed.
        /// </summary>
        protected int Execute(string commandText, params object[] values) {
            SQLiteCommand command = this.NewCommand(commandText, values);
            // The state is recorded before opening so that only a connection opened by this call
            // is closed again; one the caller already had open stays open.
            ConnectionState previousConnectionState = command.Connection.State;
            if (((command.Connection.State & ConnectionState.Open) != ConnectionState.Open)) {
                command.Connection.Open();
            }
            try {
                return command.ExecuteNonQuery();
            }
            finally {
                if ((previousConnectionState == ConnectionState.Closed)) {
                    command.Connection.Close();
                }
            }
        }

        public virtual int Update(TTable dataTable) {
            // Sends each added, changed and deleted row of the table to the generated commands and
            // returns how many rows were written.
            return this.Adapter.Update(dataTable);
        }

        public virtual int Update(DataSetModel dataSet) {
            // Uses the typed table's name to pick the matching table out of the data set.
            return this.Adapter.Update(dataSet, new TTable().TableName);
        }

        public virtual int Update(DataRow dataRow) {
            // Wraps the single row in an array for the row-array overload of DbDataAdapter.Update.
            return this.Adapter.Update(new DataRow[] { dataRow });
        }

        public virtual int Update(DataRow[] dataRows) {
            return this.Adapter.Update(dataRows);
        }
    }
}
