using System.Windows;
using System.Windows.Controls;

namespace ZwRibbonBase
{
    /// <summary>
    /// Contract for a ribbon command: display data, tooltip, locally loaded resources and
    /// execution.
    /// </summary>
    public interface ICommand
    {
        /// <summary>
        /// 调用命令
        /// </summary>
        void Execute();

        /// <summary>
        /// 命令窗口为第0个变量
        /// </summary>
        string CommandText { get; set; }

        /// <summary>
        /// 命令名称
        /// </summary>
        string CommandName { get; set; }

        /// <summary>
        /// 小图标名
        /// </summary>
        string SmallCommandImage { get; set; }

        /// <summary>
        /// 大图标名称
        /// </summary>
        string LargeCommandImage { get; set; }

        /// <summary>
        /// 帮助信息
        /// </summary>
        string HelpString { get; set; }

        /// <summary>
        /// 命令参数
        /// </summary>
        object CommandParameter { get; set; }

        /// <summary>
        /// 命令ID
        /// </summary>
        string CommandID { get; set; }

        /// <summary>
        /// 本地资源ID
        /// </summary>
        string ResourceToken { get; set; }

        /// <summary>
        /// 工具提示
        /// </summary>
        IWPFToolTip Tooltip { get; set; }

        /// <summary>
        /// 本地资源是否被装载
        /// </summary>
        bool IsResourceLoded { get; }

        /// <summary>
        /// Load 本地资源To Current Application
        /// </summary>
        bool Load();
    }
}
