using System;

namespace ZwRibbonBase
{
    /// <summary>
    /// A unit of work run by the thread pool. Parameters are set and read by name, both typed as
    /// Object. Run receives a user state object.
    /// </summary>
    public interface IWorkOperator
    {
        /// <summary>
        /// 设置运行参数
        /// </summary>
        /// <param name="pName">参数名称</param>
        /// <param name="pValue">参数</param>
        void SetParameter(Object pName, Object pValue);

        /// <summary>
        /// 获取参数
        /// </summary>
        /// <param name="pName">参数名称</param>
        /// <param name="pValue">参数</param>
        void GetParameter(Object pName, out Object pValue);


        /// <summary>
        /// 运行
        /// </summary>
        /// <param name="state">用户状态参数</param>
        void Run(Object state);
    }
}
