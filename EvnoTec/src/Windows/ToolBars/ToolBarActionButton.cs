using System;
using System.Windows;
using System.Windows.Threading;
using EvnoTec.Windows;

namespace EvnoTec.Windows.ToolBars;

/// <summary>
/// Used to define an Action button of toolbar
/// </summary>
/// <exdoc:example>
/// <para>The following example shows how to create a toolBarActionButton and then
/// add it to ToolBarSource collection: </para><code lang="cs">
/// ToolBarSource textDefaultSource = new ToolBarSource() { Id = TextDefaultSourceId }; 
/// textDefaultSource.AreCustomizeVisibilityItemPositionsFixed = true; 
/// ToolBarActionButton toolBarActionButton = new ToolBarActionButton(); 
/// toolBarActionButton.Name = "ABC"; 
/// textDefaultSource.Items.Insert((int)ToolBarRow.Top, toolBarActionButton);
/// </code></exdoc:example>
public class ToolBarActionButton : RibbonButton
{
    /// <summary>
    /// All behavior comes from RibbonButton; this type only gives action buttons a class of their
    /// own to insert into a ToolBarSource.
    /// </summary>
    public ToolBarActionButton()
    {
    }
}
