namespace ZwRibbonBase
{
    /// <summary>
    /// Contract for objects that need explicit teardown through UnInit.
    /// </summary>
    public interface IUnInit
    {
        /// <summary>
        /// unInit
        /// </summary>
        void UnInit();
    }
}
