// Stand-in for the ACE OLE DB provider (System.Data.OleDb over Microsoft.ACE.OLEDB), which Mono lacks: reads xls/xlsx/csv through ExcelDataReader. Compiled into the projects that use it (CS0436).
using System.Collections.Generic;
using System.IO;
using System.Text.RegularExpressions;
using ExcelDataReader;

namespace System.Data.OleDb
{
    public sealed class OleDbException : System.Runtime.InteropServices.ExternalException
    {
        internal OleDbException(string message, Exception inner) : base(message, inner) { }
    }

    public sealed class OleDbConnection : IDisposable
    {
        public OleDbConnection(string connectionString) { ConnectionString = connectionString; }

        public string ConnectionString { get; set; }

        internal string Get(string key)
        {
            foreach (string part in Regex.Split(ConnectionString ?? "", ";(?=(?:[^'\"]*['\"][^'\"]*['\"])*[^'\"]*$)"))
            {
                int eq = part.IndexOf('=');
                if (eq > 0 && string.Equals(part.Substring(0, eq).Trim(), key, StringComparison.OrdinalIgnoreCase))
                    return part.Substring(eq + 1).Trim().Trim('\'', '"');
            }
            return "";
        }

        /// <summary>
        /// Does nothing here. The real OleDbConnection closes an open connection on Dispose; here
        /// no file stays open, because Fill opens and closes its own stream.
        /// </summary>
        public void Dispose() { }
    }

    public sealed class OleDbDataAdapter : IDisposable
    {
        private readonly string selectCommandText;
        private readonly OleDbConnection connection;

        public OleDbDataAdapter(string selectCommandText, OleDbConnection selectConnection)
        {
            this.selectCommandText = selectCommandText;
            this.connection = selectConnection;
        }

        /// <summary>Runs "SELECT * FROM [table]": the table is a file of the source folder (text) or a sheet "name$" of the workbook.</summary>
        public int Fill(DataTable dataTable)
        {
            Match m = Regex.Match(selectCommandText, @"from\s+\[(.*)\]\s*$", RegexOptions.IgnoreCase);
            // Only a query ending in FROM [table] is understood, and the select list is ignored.
            // The ACE provider runs real SQL, including column lists and WHERE clauses.
            if (!m.Success) throw new OleDbException("Syntax error in query: " + selectCommandText, null);
            string table = m.Groups[1].Value.Replace("]]", "]");
            string source = connection.Get("Data Source");
            string props = connection.Get("Extended Properties");
            bool header = Regex.IsMatch(props, @"HDR\s*=\s*YES", RegexOptions.IgnoreCase);
            bool text = Regex.IsMatch(props, @"(^|;)\s*Text\s*(;|$)", RegexOptions.IgnoreCase);
            string file = text ? Path.Combine(source, table) : source;
            string sheet = text ? null : table.TrimEnd('$');
            try
            {
                using (FileStream stream = File.Open(file, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                using (IExcelDataReader reader = text ? ExcelReaderFactory.CreateCsvReader(stream) : ExcelReaderFactory.CreateReader(stream))
                {
                    while (sheet != null && !string.Equals(reader.Name, sheet, StringComparison.OrdinalIgnoreCase))
                        if (!reader.NextResult()) throw new OleDbException("The sheet '" + table + "' is not in the workbook.", null);
                    List<object[]> rows = new List<object[]>();
                    int width = 0;
                    while (reader.Read())
                    {
                        object[] values = new object[reader.FieldCount];
                        for (int c = 0; c < values.Length; c++) values[c] = reader.GetValue(c);
                        rows.Add(values);
                        width = Math.Max(width, values.Length);
                    }
                    for (int c = 0; c < width; c++)
                    {
                        string name = header && rows.Count > 0 && c < rows[0].Length && rows[0][c] != null ? rows[0][c].ToString() : "F" + (c + 1);
                        // Every column is typed as string here. The ACE provider guesses column
                        // types from the data, so numbers and dates reach the DataTable as strings
                        // here instead.
                        dataTable.Columns.Add(dataTable.Columns.Contains(name) ? "F" + (c + 1) : name, typeof(string));
                    }
                    for (int r = header ? 1 : 0; r < rows.Count; r++)
                    {
                        DataRow row = dataTable.NewRow();
                        for (int c = 0; c < rows[r].Length; c++)
                            row[c] = rows[r][c] == null || rows[r][c] is DBNull ? (object)DBNull.Value : Convert.ToString(rows[r][c], Globalization.CultureInfo.InvariantCulture);
                        dataTable.Rows.Add(row);
                    }
                    return rows.Count - (header && rows.Count > 0 ? 1 : 0);
                }
            }
            catch (IOException ex) { throw new OleDbException(ex.Message, ex); }
            catch (ExcelDataReader.Exceptions.ExcelReaderException ex) { throw new OleDbException(ex.Message, ex); }
        }

        public void Dispose() { }
    }
}
