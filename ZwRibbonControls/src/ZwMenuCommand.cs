/*
 * Defines a WPF ICommand that runs a command through ExecuteCmd, either by its text or by its
 * numeric ID. It also defines a singleton subclass for ribbon menu items that runs the command and
 * then flips the clicked item's check mark. Execute prefers a non-empty CommandText. Only when the
 * text is null or empty and CommandID is nonzero does it run by ID, and otherwise it does nothing.
 */
using System;
using System.Windows.Input;
using System.Windows;
using EvnoTec.Controls.ZwRibbon;
using System.Windows.Controls;
using ZwRibbonBase;

namespace ZwRibbonControls {
    public class ZwSysCommand : System.Windows.Input.ICommand {
        #region 各属性的定义
        public string CommandText {
            get {
                return mCommandText;
            }
            set {
                this.mCommandText = value;
            }
        }

        public int CommandID {
            get {
                return mCommandID;
            }
            set {
                this.mCommandID = value;
            }
        }
        public string CommandName {
            get {
                return mCommandName;
            }
            set {
                this.mCommandName = value;
            }
        }
        #endregion
        #region ICommand members
        public event System.EventHandler CanExecuteChanged;

        /// <summary>
        /// Returns true for every parameter, so controls bound to this command are never disabled
        /// by it.
        /// </summary>
        public bool CanExecute(object parameter) {
            return true;
        }
        public virtual void Execute(object parameter) {

            if (!string.IsNullOrEmpty(mCommandText))
                ExecuteCmd.ExecuteCommand(mCommandText);
            else {
                // Zero means no ID was set, so a command with neither text nor ID runs nothing.
                if (mCommandID != 0)
                    ExecuteCmd.ExecuteCommandById(mCommandID);
            }
        }
        #endregion
        protected string mCommandText;
        private string mCommandName;
        private int mCommandID;
    }

    public class ZwCommandRibbonMenuItem: ZwSysCommand {
        /// <summary>
        /// 静态实例变量
        /// </summary>
        private static ZwCommandRibbonMenuItem m_cmd;
        /// <summary>
        /// 创建实例(Singleton模式)
        /// </summary>
        public static ZwCommandRibbonMenuItem CreateCommand() {
            // Every caller after the first gets the same object, so IsChecked is shared by all
            // menu items using this command.
            if (m_cmd != null) //如果已经创建实例
                return m_cmd;//返回次实例
            //创建新实例
            m_cmd = new ZwCommandRibbonMenuItem();
            return m_cmd;
        }

        bool m_isChecked= false;
        public bool IsChecked {
            get {
                return m_isChecked;
            }
        }
        public override void Execute(object parameter) {
            // The command runs before the check mark is toggled.
            base.Execute(parameter);
            MenuItem item = parameter as RibbonMenuItem;
            // The exact type test skips subclasses of RibbonMenuItem, even though the as cast
            // above would accept them.
            if (null != parameter && parameter.GetType() == typeof(RibbonMenuItem)) {
                if (null != item) {
                    item.IsChecked = !item.IsChecked;
                    // Mirrors the state of the item that was toggled most recently.
                    m_isChecked = item.IsChecked;
                }
            }

        }
    }
}
