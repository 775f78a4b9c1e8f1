/*
 * Ribbon item that stores the row panel given at construction in a settable RowPanel property.
 */
using EvnoTec.Windows;

namespace EvnoTec.Private.Windows
{
    class RibbonSubPanelStart : RibbonItem
    {
        public RibbonRowPanel RowPanel
        {
            get;
            set;
        }

        public RibbonSubPanelStart(RibbonRowPanel rowPanel)
        {
            RowPanel = rowPanel;
        }

    }
}
