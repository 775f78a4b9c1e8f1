using System.Windows.Forms;
using static Welmedor.PartBuilder.Data.DataSetModel;
using Welmedor.PartBuilder.Data.Controller;

namespace Welmedor.PartBuilder.Ctrl.Entity
{
    /// <summary>
    ///实体控件的基类 
    /// </summary>
    public partial class UCEntityBase : UserControl
    {
        /// <summary>
        /// Set by ShowEntity and null until it is first called.
        /// </summary>
        protected EntityTreeNodeInfo entityNodeInfo;
        public UCEntityBase()
        {
            // The add, delete and save hooks below do nothing here; subclasses override only the
            // ones they need.
            InitializeComponent();
        }

        /// <summary>
        /// 显示实体
        /// </summary>
        /// <param name="entityNodeInfo">节点信息</param>
        public virtual void ShowEntity(EntityTreeNodeInfo entityNodeInfo)
        {
            // Overrides call this first so the protected field always holds the node last shown.
            this.entityNodeInfo = entityNodeInfo;
        }

        /// <summary>
        /// 增加实体的命令
        /// </summary>
        /// <param name="sender">触发事件的对象</param>
        /// <param name="e">参数对象</param>
        public virtual void OnAddEntity(object sender, CompEntityTreeByType.EntityEventArg e)
        {

        }

        /// <summary>
        /// 删除实体节点
        /// </summary>
        /// <param name="sender">触发对象</param>
        /// <param name="e">参数对象</param>
        public virtual void OnDeleteEntity(object sender, CompEntityTreeByType.EntityEventArg e)
        {

        }

        /// <summary>
        /// 保存实体节点
        /// </summary>
        /// <param name="sender">触发对象</param>
        /// <param name="e">参数对象</param>
        public virtual void OnSaveEntity(object sender, CompEntityTreeByType.EntityEventArg e)
        {

        }

        /// <summary>
        /// 保存实体
        /// </summary>
        public virtual void SaveEntity()
        {

        }
    }
}
