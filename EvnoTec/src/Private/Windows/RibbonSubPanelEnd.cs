/*
 * An empty ribbon item with only a parameterless constructor.
 */
namespace EvnoTec.Private.Windows
{
    class RibbonSubPanelEnd : EvnoTec.Windows.RibbonItem
    {
        public RibbonSubPanelEnd()
        {
        }

    }
}
