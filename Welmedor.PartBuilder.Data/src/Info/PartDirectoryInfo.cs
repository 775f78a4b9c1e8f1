namespace Welmedor.PartBuilder.Data.Info
{
    using System.Collections.Generic;
    using static Welmedor.PartBuilder.Data.DataSetModel;

    /// <summary>
    /// One folder of a library's folder tree: its row, its child folders and the parts it holds.
    /// </summary>
    public class PartDirectoryInfo
    {
        public ZWPartDirectoryRow directoryRow;

        public List<PartDirectoryInfo> listChildDir = new List<PartDirectoryInfo>();

        public List<ZWPartsRow> listChildPart = new List<ZWPartsRow>();
    }
}
