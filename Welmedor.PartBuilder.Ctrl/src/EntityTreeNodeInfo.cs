/*
 * Carries the data attached to one node of an entity tree: a node kind plus whichever data rows
 * and file name that kind needs, held in public fields that callers read and write directly. Each
 * constructor or factory fills only the fields for its kind and leaves the rest null or empty, so
 * readers must check nodeType or the specific field before use.
 */
using Welmedor.PartBuilder.Data;
using static Welmedor.PartBuilder.Data.DataSetModel;

namespace Welmedor.PartBuilder.Ctrl
{
    /// <summary>
    /// 实体树节点信息类
    /// </summary>
    public class EntityTreeNodeInfo
    {
        #region 成员变量

        public PartTreeNodeInfo treeNodeInfo;
        public EntityTreeNodeType nodeType;
        public ZWPartsRow partRow;
        public ZWPartEntitiesRow entityRow;
        public ZWPartEntitiesTreeRow entityTree;
        public ZWEntityTypesRow entityType;
        public string fileNameINI=string.Empty;
        public string fileNameSPB = string.Empty;

        #endregion

        #region 构造函数

        /// <summary>
        /// Directory node built from an entity-tree row; no file name is set, so fileNameSPB stays
        /// empty.
        /// </summary>
        public EntityTreeNodeInfo(ZWPartEntitiesTreeRow entityTree)
        {
            this.entityTree = entityTree;
            this.nodeType = EntityTreeNodeType.Dir;
        }

        public EntityTreeNodeInfo(EntityTreeNodeType entityTreeNodeType)
        {
            this.nodeType = entityTreeNodeType;
        }

        /// <summary>
        /// Default kind is Root; the static factories start from it and then overwrite nodeType.
        /// </summary>
        public EntityTreeNodeInfo()
        {
            this.nodeType = EntityTreeNodeType.Root;
        }

        public EntityTreeNodeInfo(ZWPartEntitiesRow entityRow, string fileNameSPB)
        {
            this.entityRow = entityRow;
            this.nodeType = EntityTreeNodeType.Entity;
            this.fileNameSPB = fileNameSPB;
        }

        public EntityTreeNodeInfo(ZWEntityTypesRow entityType)
        {
            this.entityType = entityType;
            this.nodeType = EntityTreeNodeType.EntityType;
        }
        /// <summary>
        /// Copies the SPB file and part row out of the part node rather than storing the node, so
        /// treeNodeInfo stays null; partNodeInfo must not be null.
        /// </summary>
        public EntityTreeNodeInfo(ZWEntityTypesRow entityType, PartTreeNodeInfo partNodeInfo)
        {
            this.entityType = entityType;
            this.fileNameSPB = partNodeInfo.fileNameSPB;
            this.partRow = partNodeInfo.partRow;
            this.nodeType = EntityTreeNodeType.EntityType;
        }

        /// <summary>
        /// Yields the same field values as the (entityRow, fileNameSPB) constructor, but returned
        /// as object.
        /// </summary>
        internal static object InstanceEntityInfo(string fileNameSPB, ZWPartEntitiesRow entityRow)
        {
            EntityTreeNodeInfo info=new EntityTreeNodeInfo();
            info.nodeType = EntityTreeNodeType.Entity;
            info.entityRow = entityRow;
            info.fileNameSPB = fileNameSPB;
            return info;
        }
        /// <summary>
        /// Part node of kind EntityPart; only partRow and fileNameSPB are set, entityRow stays
        /// null.
        /// </summary>
        internal static object InstancePartInfo(string fileNameSPB, ZWPartsRow zWPartsRow)
        {
            EntityTreeNodeInfo info = new EntityTreeNodeInfo();
            info.nodeType = EntityTreeNodeType.EntityPart;
            info.partRow = zWPartsRow;
            info.fileNameSPB = fileNameSPB;
            return info;
        }
        #endregion
    }
}
