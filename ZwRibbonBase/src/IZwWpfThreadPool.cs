namespace ZwRibbonBase
{
    /// <summary>
    /// Worker pool contract. Work is queued as IWorkOperator items, and the pool is started with
    /// Start and stopped with End.
    /// </summary>
    public interface IZwWpfThreadPool
    {
        /// <summary>
        /// 启动线程池
        /// </summary>
        void Start();

        /// <summary>
        /// 结束线程池
        /// </summary>
        void End();

        /// <summary>
        /// 将任务添加到线程池中
        /// </summary>
        /// <param name="pWork">操作任务</param>
        void PutOperator(IWorkOperator pWork);
    }
}
