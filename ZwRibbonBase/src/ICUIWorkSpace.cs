/*
 * Contract for a workspace that holds a replaceable ribbon menu.
 */
namespace ZwRibbonBase
{
    public interface ICUIWorkSpace
    {
        IRibbonMenu RibbonMenu { get; set; }
    }
}
