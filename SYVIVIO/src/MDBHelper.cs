/*
 * Reads and writes Table.mdb in the Edpslib folder that a ZWPath lookup gives for the configured
 * standard, through the Jet OLE DB provider. ExecuteNonQury and GetReader go through CreateCommand
 * and Open, which share the one connection held in con. ExecuteNonQury closes and clears that
 * connection after each statement, while GetReader leaves closing to the returned reader.
 * GetDataTable builds a separate connection from GetConnectString and disposes it when the fill
 * ends, so it never touches con. Values bind by position to ? marks in the SQL text.
 */
using System;
using System.Data;
using System.Data.OleDb;

using ZWPATHSERVICELib;

using System.Runtime.InteropServices;

namespace SYVIVIO
{
    class MDBHelper
    {
        /// <summary>
        /// 访问数据库连接
        /// </summary>
        private OleDbConnection con;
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
        /// 构造函数
        /// </summary>
        public MDBHelper(string standard)
        {
            Standard = standard;
        }
        /// <summary>
        /// 打开数据库
        /// </summary>
        private void Open()
        {
            string file = "Edpslib\\";
            string db = "Table.mdb";

            ZWPath pathService = new ZWPath();
            pathService.StyleDir = Standard;
            // The path is worked out on every call but is used only when a new connection is
            // created below, so an existing con keeps the file it was first opened with.
            string path = pathService[file] + db;

            if (con == null)
            {
                con = new OleDbConnection("Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + path);
            }

            // A connection that a reader opened with CloseConnection has closed stays assigned,
            // and it is reopened here instead of being replaced.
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
        public bool ExecuteNonQury(string sqlStr, params object[] values)
        {
            OleDbCommand cmd = CreateCommand(sqlStr);
            foreach (object value in values)
            {
                // OLE DB ignores the parameter name and binds by order, so for "UPDATE T SET A=?
                // WHERE B=?" the caller passes A's value first, then B's.
                cmd.Parameters.AddWithValue("?", value);
            }

            int affected = cmd.ExecuteNonQuery();
            // Both -1 and 0 count as failure, so an UPDATE that matches no rows returns false just
            // like a statement that reports no count. Any count from 1 up returns true. Either
            // branch disposes the command and then closes and clears con.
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
        public DataTable GetDataTable(string sqlStr, params object[] values)
        {
            DataTable dt = new DataTable();
            // This local con hides the field, so the query runs on its own connection, and the
            // using block disposes it even if Fill throws.
            using (OleDbConnection con = new OleDbConnection(GetConnectString()))
            {
                con.Open();
                using (OleDbDataAdapter oda = new OleDbDataAdapter(sqlStr, con))
                {
                    foreach (object value in values)
                    {
                        oda.SelectCommand.Parameters.AddWithValue("?", value);
                    }
                    oda.Fill(dt);
                }
            }

            return dt;
        }


        public OleDbDataReader GetReader(string sqlStr)
        {
            // CloseConnection ties the shared con to the reader, so disposing the reader closes
            // con. The caller has to do that before another command can reopen it.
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

            // Clearing con makes the next Open build a fresh connection from the current Standard.
            con = null;
        }

        /// <summary>
        /// 获得数据库连接字符串
        /// </summary>
        private string GetConnectString()
        {
            string file = "Edpslib\\";
            string db = "Table.mdb";

            ZWPath pathService = new ZWPath();
            pathService.StyleDir = Standard;
            string path = pathService[file] + db;
            return "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + path;
        }
    }
}
