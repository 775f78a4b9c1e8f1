/*
 * Gives access to temp.mdb in the Edpslib folder of the configured standard and copies a DataTable
 * into it as a new table. The first region follows MDBHelper: ExecuteNonQury and GetReader share
 * the con connection through CreateCommand and Open, while GetDataTable opens and disposes a
 * connection of its own. TableToMdb drops and recreates the target table with text columns and
 * builds one parameterized insert per row. It then passes the statements and their value arrays to
 * ExecuteByTransaction, which runs them in one transaction on a new connection. GetConnectString
 * supplies the connection string for every route that does not use con.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;

using ZWPATHSERVICELib;

using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace SYVIVIO
{
    class TempHelper
    {
        #region 数据库访问
        public string Standard
        {
            get
            {
                return standard;
            }
            set
            {
                standard = value;
            }
        }
        private string standard = "";
        /// <summary>
        /// 访问数据库连接
        /// </summary>
        private OleDbConnection con;
        /// <summary>
        /// 构造函数
        /// </summary>
        public TempHelper(string standard)
        {
            Standard = standard;
        }
        /// <summary>
        /// 打开数据库
        /// </summary>
        private void Open()
        {
            string file = "Edpslib\\";
            string db = "temp.mdb";
            ZWPath pathService = new ZWPath();
            pathService.StyleDir = Standard;
            // The folder is looked up on every call but used only when con is null, so an open or
            // merely closed con still points at the file it was created for.
            string path = pathService[file];
            path = path + db;

            if (con == null)
            {
                con = new OleDbConnection("Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + path);
            }

            // This reopens a connection that a reader with CloseConnection has closed, instead of
            // building a new one.
            if (con.State == System.Data.ConnectionState.Closed)
            {
                con.Open();
            }
        }
        /// <summary>
        /// 创建数据库操作命令
        /// </summary>
        /// <param name="sqlStr">的SQL</param>
        /// <returns>数据库命令</returns>
        private OleDbCommand CreateCommand(string sqlStr)
        {
            Open();

            OleDbCommand cmd = new OleDbCommand();
            cmd.CommandType = CommandType.Text;
            cmd.CommandText = sqlStr;
            cmd.Connection = con;

            return cmd;
        }
        /// <summary>
        /// 执行增删改操作
        /// </summary>
        /// <param name="sqlStr">执行的SQL语句</param>
        /// <returns>执行成功与否</returns>
        public bool ExecuteNonQury(string sqlStr)
        {
            OleDbCommand cmd = CreateCommand(sqlStr);

            int affected = cmd.ExecuteNonQuery();
            // A count of zero or -1 gives false, and 1 or more gives true. Both branches dispose
            // the command and close and clear con, so the next call opens a new connection.
            if ((affected == -1) | (affected == 0))
            {
                cmd.Dispose();
                Close();
                return false;
            }
            else
            {
                cmd.Dispose();
                Close();
                return true;
            }
        }

        /// <summary>
        /// 执行查询语句
        /// </summary>
        /// <param name="sqlStr">执行的SQL语句</param>
        /// <returns>数据表</returns>
        public DataTable GetDataTable(string sqlStr)
        {
            DataTable dt = new DataTable();
            // The local con hides the field, so this query never reuses or closes the shared
            // connection.
            using (OleDbConnection con = new OleDbConnection(GetConnectString()))
            {
                con.Open();
                using (OleDbDataAdapter oda = new OleDbDataAdapter(sqlStr, con))
                {
                    // Fill leaves an already open connection open, so the using block is what
                    // closes it.
                    oda.Fill(dt);
                }
            }   

            return dt;
        }


        public OleDbDataReader GetReader(string sqlStr)
        {
            // Disposing the returned reader closes the shared con. The field stays set, so the
            // next Open reopens it.
            return CreateCommand(sqlStr).ExecuteReader(CommandBehavior.CloseConnection);
        }
        /// <summary>
        /// 关闭数据访问连接
        /// </summary>
        private void Close()
        {
            if (con != null)
            {
                con.Close();
            }

            // Setting con to null makes the next Open create a connection rather than reuse this
            // one.
            con = null;
        }
        #endregion

        #region 新表操作
        /// <summary>  
        /// 将DataTable插入到Access数据库  
        /// </summary>  
        public void TableToMdb(DataTable dt, string tableName)
        {
            //重建表
            string columnDefs = null;
            // Every column becomes varchar(255) and names are used unquoted. For columns A and B
            // this gives "CREATE TABLE t(A varchar(255),B varchar(255))". A table with no columns
            // leaves columnDefs null, and the Substring below then throws.
            for (int i = 0; i < dt.Columns.Count; i++)
            {
                columnDefs = columnDefs + dt.Columns[i].ToString() + " varchar(255)" + ",";
            }
            // Substring drops the last character, which is the comma added after the final column.
            string createTable = "CREATE TABLE " + tableName + "(" + columnDefs.Substring(0, columnDefs.Length - 1) + ")";

            //删除表操作
            try
            {
                string dropTable = "DROP TABLE " + tableName;
                // Any failure of the drop, such as the table not existing yet, is swallowed so the
                // create below still runs.
                ExecuteByTransaction(dropTable);
            }
            catch
            {

            }
            finally
            {
                // Running in finally, the create happens whether or not the drop succeeded. If it
                // throws, TableToMdb exits before any row is inserted, and a completed drop stays
                // committed.
                ExecuteByTransaction(createTable);
            }

            //生成插入的语句
            List<string> insertList = new List<string>();
            // insertList[k] and valueList[k] are paired by index, so both lists must grow
            // together.
            List<object[]> valueList = new List<object[]>();

            for (int i = 0; i < dt.Rows.Count; i++)
            {
                string columns = "";
                string marks = "";
                object[] values = new object[dt.Columns.Count];
                for (int j = 0; j < dt.Columns.Count; j++)
                {
                    columns = columns + dt.Columns[j].ToString() + ",";
                    marks = marks + "?" + ",";
                    // Each cell is stored as its ToString text to match the varchar columns, so
                    // numbers and dates arrive as strings and a DBNull cell becomes an empty
                    // string.
                    values[j] = dt.Rows[i][j].ToString();
                }
                // The column list and ? marks come out the same for every row. For columns A and B
                // with cells 1 and x, this gives "insert into t(A,B) values (?,?)" with values
                // {"1","x"}.
                string insert = "insert into " + tableName + "(" + columns.Substring(0, columns.Length - 1) + ") values (" + marks.Substring(0, marks.Length - 1) + ")";
                insertList.Add(insert);
                valueList.Add(values);
            }
            // With no rows, both lists are empty and the transaction commits nothing, which leaves
            // the new table empty.
            ExecuteByTransaction(insertList, valueList);
        }

        private void ExecuteByTransaction(string sql)
        {
            //创建连接
            using (OleDbConnection connection = new OleDbConnection(GetConnectString()))
            {
                //打开连接
                connection.Open();
                //对连接创建OleDbTransaction对象
                OleDbTransaction transaction = connection.BeginTransaction();
                // The command must be given the transaction, because OLE DB rejects a command
                // without it on a connection that has a pending local transaction.
                new OleDbCommand(sql, connection, transaction).ExecuteNonQuery();
                // If ExecuteNonQuery throws, Commit is skipped and the statement is left
                // uncommitted when the connection is disposed.
                transaction.Commit();
            }
        }

        private void ExecuteByTransaction(List<string> insertList, List<object[]> valueList)
        {
            using (OleDbConnection connection = new OleDbConnection(GetConnectString()))
            {

                //打开连接
                connection.Open();
                //对连接创建OleDbTransaction对象
                OleDbTransaction transaction = connection.BeginTransaction();
                // All rows share one transaction, so if any insert throws before Commit, none of
                // the rows are committed.
                for (int k = 0; k < insertList.Count; k++)
                {
                    OleDbCommand cmd = new OleDbCommand(insertList[k], connection, transaction);
                    foreach (object value in valueList[k])
                    {
                        // Names are ignored and values bind in array order, which matches the
                        // column order used to build the ? marks.
                        cmd.Parameters.AddWithValue("?", value);
                    }
                    cmd.ExecuteNonQuery();
                }
                transaction.Commit();
            }
        }
        #endregion

        #region 公共方法
        /// <summary>
        /// 获取临时库连接字符串
        /// </summary>
        private string GetConnectString()
        {
            string file = "Edpslib\\";
            string db = "temp.mdb";
            ZWPath pathService = new ZWPath();
            // StyleDir is set before the folder is read, as in Open, so both access routes resolve
            // the same temp.mdb of the standard.
            pathService.StyleDir = Standard;
            string path = pathService[file];
            return "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + path + db;
        }
        #endregion
    }

}
