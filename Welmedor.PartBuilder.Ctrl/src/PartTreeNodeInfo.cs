/*
 * Describes one node of a part tree (an INI root, an SPB root, a directory or a part) through
 * public fields set by static factory methods, each filling only what its kind uses.
 * InstancePartPropertiesInfo works apart from the node data: it reads the property definitions
 * from an SPB file and writes one blank, non-expression value row per property for a given part
 * back to the same file.
 */
using System;
using System.Windows.Forms;
using Welmedor.PartBuilder.Data;
using Welmedor.PartBuilder.Data.Controller;
using static Welmedor.PartBuilder.Data.DataSetModel;
using Welmedor.PartBuilder.Data.Info;

namespace Welmedor.PartBuilder.Ctrl
{
    /// <summary>
    /// 零件树节点信息类
    /// </summary>
    [Serializable]
    public class PartTreeNodeInfo
    {
        #region 成员变量

        public PartTreeNodeType nodeType;
        public string fileNameINI=string.Empty;
        public string fileNameSPB = string.Empty;
        /// <summary>
        /// -1 marks a node not tied to an INI section; only InstanceSPBNodeInfo sets another value.
        /// </summary>
        public int iniSectionNum = -1;
        public PartDirectoryInfo directoryInfo;
        public ZWPartsRow partRow;

        #endregion

        #region public

        /// <summary>
        /// INI root node: only nodeType and fileNameINI are set, so fileNameSPB stays empty.
        /// </summary>
        public static PartTreeNodeInfo InstanceININodeInfo(string fileNameINI)
        {
            return new PartTreeNodeInfo
            {
                nodeType = PartTreeNodeType.INIRoot,
                fileNameINI = fileNameINI,
            };
        }
        
        public static PartTreeNodeInfo InstanceSPBNodeInfo(string fileNameINI, string fileNameSPB,int iniSectionNum)
        {
            return new PartTreeNodeInfo
            {
                nodeType = PartTreeNodeType.SPBRoot,
                fileNameINI = fileNameINI,
                fileNameSPB = fileNameSPB,
                iniSectionNum = iniSectionNum,
            };
        }

        /// <summary>
        /// Unlike the INI root, a directory node carries the SPB file name as well as its directory
        /// info.
        /// </summary>
        public static PartTreeNodeInfo InstanceDirectoryNodeInfo(string fileNameINI,PartDirectoryInfo dirInfo,string fileNameSPB)
        {
            return new PartTreeNodeInfo
            {
                nodeType = PartTreeNodeType.Directory,
                fileNameINI = fileNameINI,
                directoryInfo = dirInfo,
                fileNameSPB = fileNameSPB,
            };
        }

        /// <summary>
        /// Returned as object, though the value is a PartTreeNodeInfo of kind Part with both file
        /// names and the part row.
        /// </summary>
        internal static object InstancePartNodeInfo(string fileNameINI, string fileNameSPB, ZWPartsRow partRow)
        {
            return new PartTreeNodeInfo
            {
                nodeType = PartTreeNodeType.Part,
                fileNameINI = fileNameINI,
                fileNameSPB = fileNameSPB,
                partRow = partRow,
            };
        }

        /// <summary>
        /// 实例化零件属性信息
        /// </summary>
        /// <param name="fileNameSPB"></param>
        /// <param name="partId"></param>
        internal static void InstancePartPropertiesInfo(string fileNameSPB, int partId)
        {
            try
            {
                // If GetPartProperties returns null, the Rows access throws and the catch below
                // reports it; an empty table writes nothing.
                ZWPropertiesDataTable dtProperty = SPBHelper.GetPartProperties(fileNameSPB);
                if (dtProperty.Rows.Count > 0)
                {
                    ZWPartPrptysDataTable dtPartPrptys = new ZWPartPrptysDataTable();
                    foreach (ZWPropertiesRow row in dtProperty)
                    {
                        // Column 0 must hold an integer id, or int.Parse throws and nothing is
                        // written, because the update only runs after the loop ends.
                        int propertyId = int.Parse(string.Format("{0}", row[0]));
                        string propertyName = string.Format("{0}", row[1]);

                        // Every property gets an empty value with IsExpression 0 for this part;
                        // three properties queue three rows, all with PartID = partId.
                        ZWPartPrptysRow partPrptyRow = dtPartPrptys.NewZWPartPrptysRow();
                        partPrptyRow.PartID = partId;
                        partPrptyRow.PropertyID = propertyId;
                        partPrptyRow.Value = string.Empty;
                        partPrptyRow.IsExpression = 0;

                        dtPartPrptys.AddZWPartPrptysRow(partPrptyRow);
                    }

                    // All rows go to the file in one UpdatePartPrptys call once the table is
                    // complete.
                    SPBHelper.UpdatePartPrptys(fileNameSPB, dtPartPrptys);
                }
            }
            catch (Exception ex)
            {
                // The error text is shown and swallowed; the caller cannot tell whether any rows
                // were written.
                MessageBox.Show(ex.ToString());
            }
        }

        #endregion
    }
}
