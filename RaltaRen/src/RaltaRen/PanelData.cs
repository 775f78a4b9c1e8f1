/*
 * Bundles a WPF ribbon panel element with the panel source it was built from.
 */
using ZwRibbonBase;

namespace RaltaRen
{
    public struct PanelData
    {
        public IWPFElement mPanelElm;
        public RibbonPanelSource mPanelSrc;

        public PanelData(IWPFElement panelElm, RibbonPanelSource panelSrc)
        {
            mPanelElm = panelElm;
            mPanelSrc = panelSrc;
        }
    }
}
