/*
 * Hands the tooltip content of one RibbonItem to any IContentResolver caller, reading it fresh on
 * each request.
 */
using System;
using EvnoTec.Windows;

namespace EvnoTec.Private.Windows
{
  /// <summary>
  /// Binds to the ToolTipContent of the RibbonItem.
  /// </summary>
  internal class RibbonItemToolTipResolver : IContentResolver
  {
    internal RibbonItem Item { get; private set; }

    public object ResolvedContent
    {
      get
      { 
        return (Item != null) ? Item.ResolvedToolTipInternal : null; 
      }
    }

    public RibbonItemToolTipResolver(RibbonItem item)
    {
      // The constructor refuses null, so Item is always set once the object exists.
      if(item == null)
        throw new ArgumentNullException("item cannot be null");

      Item = item;
    }
  }
}
