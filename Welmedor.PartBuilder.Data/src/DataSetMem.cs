/*
 * A hand-built typed DataTable for INI index entries, one row per library, with four columns: node
 * text, full path, section number and a hide value. NewRowFromBuilder makes the table create
 * DtININodeRow instances, so NewDtININodeRow and the indexer can cast, and the row properties read
 * and write the columns by name.
 */
namespace Welmedor.PartBuilder.Data.DataSetMem
{
    using System.Data;

    /// <summary>
    /// The libraries listed in an INI index, one row each, as INIHelper.OpenINI reads them.
    /// </summary>
    public class DtININodeDataTable : TypedTableBase<DtININodeRow>
    {
        public DtININodeDataTable()
        {
            this.TableName = "DtININode";
            this.Columns.Add("DcNodeText", typeof(string));
            this.Columns.Add("DcNodeFullPath", typeof(string));
            this.Columns.Add("dcSectionNum", typeof(int));
            // DcNodeHide is a string column, not a bool.
            this.Columns.Add("DcNodeHide", typeof(string));
        }

        public int Count
        {
            get { return this.Rows.Count; }
        }

        public DtININodeRow this[int index]
        {
            get { return (DtININodeRow)this.Rows[index]; }
        }

        public DtININodeRow NewDtININodeRow()
        {
            // The new row holds DBNull in all four columns, because none has a default.
            return (DtININodeRow)this.NewRow();
        }

        public void AddDtININodeRow(DtININodeRow row)
        {
            // The table has no key, so duplicate entries are accepted.
            this.Rows.Add(row);
        }

        protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
        {
            return new DtININodeRow(builder);
        }

        protected override System.Type GetRowType()
        {
            return typeof(DtININodeRow);
        }
    }

    public class DtININodeRow : DataRow
    {
        internal DtININodeRow(DataRowBuilder rb) : base(rb)
        {
        }

        public string DcNodeText
        {
            // The casts in these getters throw InvalidCastException when the column holds DBNull.
            get { return (string)this["DcNodeText"]; }
            set { this["DcNodeText"] = value; }
        }

        public string DcNodeFullPath
        {
            get { return (string)this["DcNodeFullPath"]; }
            set { this["DcNodeFullPath"] = value; }
        }

        public int dcSectionNum
        {
            get { return (int)this["dcSectionNum"]; }
            set { this["dcSectionNum"] = value; }
        }

        public string DcNodeHide
        {
            get { return (string)this["DcNodeHide"]; }
            set { this["DcNodeHide"] = value; }
        }
    }
}
