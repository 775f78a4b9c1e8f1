namespace Welmedor.PartBuilder.Data {
    using System;
    using System.Data;

    public partial class DataSetModel {

        /// <summary>
        /// What every typed table of DataSetModel shares: it builds its columns on creation, counts
        /// and indexes its rows by type. Columns are looked up by name, so InitVars has nothing to
        /// bind.
        /// </summary>
        public abstract class ModelTable<TRow> : TypedTableBase<TRow> where TRow : DataRow {

            protected ModelTable(string tableName) {
                this.TableName = tableName;
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            protected ModelTable(DataTable table) {
                this.TableName = table.TableName;
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }

            protected abstract void InitClass();

            internal void InitVars() {
            }

            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            public TRow this[int index] {
                get {
                    return ((TRow)(this.Rows[index]));
                }
            }

            /// <summary>
            /// Adds a column. An autoincrement column numbers new rows from seed by step: a negative
            /// step marks a column the database numbers itself, whose value an insert reads back. A
            /// read-only column is one a query joins in from another table; it is never written.
            /// </summary>
            protected DataColumn AddColumn(string name, Type type, object defaultValue = null, int autoIncrementSeed = 0, int autoIncrementStep = 0, bool readOnly = false) {
                DataColumn column = new DataColumn(name, type, null, MappingType.Element);
                if ((defaultValue != null)) {
                    column.DefaultValue = defaultValue;
                }
                if ((autoIncrementStep != 0)) {
                    column.AutoIncrement = true;
                    column.AutoIncrementSeed = autoIncrementSeed;
                    column.AutoIncrementStep = autoIncrementStep;
                }
                column.ReadOnly = readOnly;
                this.Columns.Add(column);
                return column;
            }

            protected void SetKey(params string[] columnNames) {
                DataColumn[] key = new DataColumn[columnNames.Length];
                for (int i = 0; (i < key.Length); i = (i + 1)) {
                    key[i] = this.Columns[columnNames[i]];
                }
                this.Constraints.Add(new UniqueConstraint("Constraint1", key, true));
            }

            protected override Type GetRowType() {
                return typeof(TRow);
            }
        }

        /// <summary>
        /// What every typed row of DataSetModel shares: a typed read of a column that throws
        /// StrongTypingException when the column holds DBNull.
        /// </summary>
        public abstract class ModelRow : DataRow {

            protected ModelRow(DataRowBuilder rb) : base(rb) {
            }

            protected T Get<T>(string columnName) {
                object value = this[columnName];
                if ((value is DBNull)) {
                    throw new StrongTypingException(("The value for column \'" + columnName + "\' in table \'" + this.Table.TableName + "\' is DBNull."), null);
                }
                return ((T)(value));
            }
        }
    }
}
