using ZwRibbonBase;

namespace RaltaRen
{
    /// <summary>
    /// Pairs a ribbon panel source with the matching panel source of the EvnoTec.Windows ribbon.
    /// </summary>
    public struct PanelPairs
    {
        public RibbonPanelSource mPanelSrc;
        public EvnoTec.Windows.RibbonPanelSource mPanelSrcExternal;

        public PanelPairs(RibbonPanelSource panelSrc, EvnoTec.Windows.RibbonPanelSource panelSrcExternal)
        {
            mPanelSrc = panelSrc;
            mPanelSrcExternal = panelSrcExternal;
        }
    }
}
