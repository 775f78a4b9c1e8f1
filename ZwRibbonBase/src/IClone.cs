/*
 * Contract for objects that can produce a copy as a tree node.
 */
namespace ZwRibbonBase
{
    public interface IClone
    {
        // 克隆node节点
        INode Clone();
    }
}
