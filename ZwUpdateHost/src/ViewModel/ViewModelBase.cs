/*
 * Two MVVM helpers: CommandBase turns a pair of delegates into an ICommand, and ViewModelBase
 * raises PropertyChanged for a given property name. View models derive from ViewModelBase and call
 * NotifyPropertyChanged from their setters.
 */
using System.ComponentModel;
using System.Windows.Input;
using System;

namespace ZwUpdateHost.ViewModel
{
    public class CommandBase : ICommand
    {
        #region 事件定义
        public event EventHandler CanExecuteChanged;
        #endregion

        #region 执行方法和执行条件
        //执行方法
        public Action<object> DoExecute { get; set; }

        //执行条件
        public Func<object,bool> DoCanExecute { get; set; } = obj => true;

        /// <summary>
        /// 方法返回是否可执行
        /// </summary>
        /// <param name="parameter"></param>
        /// <returns></returns>
        public bool CanExecute(object parameter)
        {
            // With the default condition the command is always enabled, but if DoCanExecute is set
            // to null, CanExecute returns false.
            return DoCanExecute?.Invoke(parameter) ?? false;
        }

        /// <summary>
        /// 执行方法
        /// </summary>
        /// <param name="parameter"></param>
        public void Execute(object parameter)
        {
            // Executing a command with no DoExecute does nothing.
            DoExecute?.Invoke(parameter);
        }

        /// <summary>
        /// 条件可执行状态发生变化 对应的命令执行状态更改
        /// </summary>
        public void DoCanExecuteChanged()
        {
            // Call this when the result of DoCanExecute may have changed, so that bound controls
            // query CanExecute again.
            CanExecuteChanged?.Invoke(this, EventArgs.Empty);
        }
        #endregion
    }
    /// <summary>
    /// MVVM模式的ViewModel的基类
    /// </summary>
    public class ViewModelBase : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// 当需要通知UI的时候调用的方法，绑定发生变化的时候发送的消息，供UI层接受
        /// </summary>
        /// <param name="propName"></param>
        public void NotifyPropertyChanged(string propName)
        {
            // The check avoids a NullReferenceException when no binding has subscribed yet.
            if (PropertyChanged != null)
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(propName));
            }
        }     
    }
}
