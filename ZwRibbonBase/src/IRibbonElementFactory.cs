using System.Linq;

namespace ZwRibbonBase
{
    /// <summary>
    /// Implements WPF/RibbonItem to corresponding UI/CUI elements
    /// </summary>
    public interface IRibbonElementFactory
    {
        /// <summary>
        /// Create UI/CUI element from WPF/RibbonItem element
        /// </summary>
        /// <param name="cuiObj">UI/CUI element</param>
        /// <param name="parentElm">parent of the element</param>
        /// <returns>WPF/RibbonItem element</returns>
        IWPFElement createElement(object cuiObj, IWPFElement parentElm);
    }
}
