using System.Collections.Generic;

namespace ZwRibbonBase
{
    /// <summary>
    /// Tree node contract. A node belongs to only one parent at a time, so moving a node detaches
    /// it from its previous parent. Child order matters, because Insert, InsertAt, IndexOf and
    /// ReMoveAt all work on positions in the child list. GetLevel returns 0 for the root node and
    /// the node's actual depth otherwise. A node can also be linked to a ZALDELIX entity object,
    /// which is stored separately from the node's data.
    /// </summary>
    public interface INode
    {
        /// <summary>
        /// 设置节点数据
        /// </summary>
        /// <param name="data">子对象数据</param>
        void SetData(object data);

        /// <summary>
        /// 获取结点数据
        /// </summary>
        object GetData();

        /// <summary>
        /// 取子节点队列
        /// </summary>
        List<INode> GetSubNode();

        /// <summary>
        /// 获取父节点
        /// </summary>
        INode ParentNode();

        /// <summary>
        /// 节点迁移(一个节点只能属于一个父节点)
        /// </summary>
        void MoveTo(INode pParent);

        /// <summary>
        /// 撤销与子节点的关系
        /// </summary>
        void ReMove(INode pChild);

        /// <summary>
        /// 添加子结点
        /// </summary>
        void Add(INode pChild);

        /// <summary>
        /// 在节点pPreChild之前添加新节点pChild
        /// </summary>
        void Insert(INode pChild, INode pPreChild);

        /// <summary>
        /// 获取节点位置
        /// </summary>
        /// <returns>当是根节点时返回0,其它情况下返回实际层次</returns>
        int GetLevel();

        /// <summary>
        /// 查找根节点
        /// </summary>
        INode RootNode();

        /// <summary>
        /// 获取节点路径
        /// </summary>
        List<INode> GetNodePath();

        /// <summary>
        /// 设置节点与ZWCAD实体对象的关系
        /// </summary>
        void SetEntityNode(object zwNode);

        /// <summary>
        /// 获取与本节点相关的ZWCAD实体对象
        /// </summary>
        object GetEntityNode();

        /// <summary>
        /// 按nIndex删除一个子节点
        /// </summary>
        void ReMoveAt(int nIndex);

        /// <summary>
        /// 获取指定节点在子对象队列中的索引
        /// </summary>
        /// <param name="pNode">指定节点</param>
        /// <returns>返回队列中的节点索引</returns>
        int IndexOf(INode pNode);

        /// <summary>
        /// 在nIndex的位置插入一个新节点
        /// </summary>
        /// <param name="nIndex">索引</param>
        /// <param name="pNode">新节点对象</param>
        void InsertAt(int nIndex, INode pNode);

        /// <summary>
        /// 刷新当前节点和子对象的显示
        /// </summary>
        void RefreshNode();
    }
}
