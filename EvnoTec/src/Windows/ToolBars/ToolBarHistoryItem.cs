using System.Windows.Input;
using EvnoTec.Windows.ToolBars;

namespace EvnoTec.Windows.ToolBars;

/// <summary>
/// Used to define an history item button of toolbar
/// </summary>
/// <exdoc:example>
/// <para>The following example shows how to create a ToolBarHistoryItem object: </para><code lang="cs">
/// ToolBarHistoryItem toolBarHistoryItem = new ToolBarHistoryItem("ABC");
/// </code></exdoc:example>
public class ToolBarHistoryItem : RibbonCommandItem
{
    public static readonly string IsPreselectedPropertyName = "IsPreselected";
    public MouseEventHandler ItemMouseEnterEvent;

    /// <summary>
    /// Gets/sets if the item is preselected
    /// </summary>
    public bool IsPreselected
    {
        get
        {
            return ValueForBoolean["Toolbar_mbIsPreselected"];
        }
        set
        {
            if (ValueForBoolean["Toolbar_mbIsPreselected"] != value)
            {
                ValueForBoolean["Toolbar_mbIsPreselected"] = value;
                NotifyPropertyChanged(IsPreselectedPropertyName);
            }
        }
    }

    /// <summary>
    /// Gets the historyItemData of the item
    /// </summary>
    public object TargetItem => ValueForObject["Toolbar_mTargetItem"];

    /// <exdoc:exclude/>
    public ToolBarHistoryItem(object item)
    {
        // Text and Name come from ToString, so for HistoryItemData both equal Key.
        ValueForObject["Toolbar_mTargetItem"] = item;
        Text = item.ToString();
        Name = Text;
        // Tooltips start off; CreateHistoryItem turns them on only for snapshot items.
        IsToolTipEnabled = false;
    }

    public void OnItemMouseEnter(object obj, MouseEventArgs args)
    {
        // Sender is this item, not the original sender.
        this.ItemMouseEnterEvent?.Invoke(this, args);
    }
}
