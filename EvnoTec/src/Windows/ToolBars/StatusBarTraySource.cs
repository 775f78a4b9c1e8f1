using System;
using System.Windows.Interop;
using EvnoTec.Private.Windows.ToolBars;

#nullable disable
namespace EvnoTec.Windows.ToolBars;

/// <summary>
/// Container for the toolbars that belong to the same toolbar tray.
/// </summary>
/// <exdoc:example>
/// <para>The following example shows how to create a StatusBarTraySource and
/// add a StatusBarSource object to it: </para><code lang="cs">
/// statusBarTraySource = new StatusBarTraySource() {Id = StatusBarTraySourceId};
/// StatusBarSource statusBarSource = new StatusBarSource() { Id = StatusBarSourceId, DockOrientation = 0 };
/// statusBarTraySource.Items.Insert((int) StatusBarSourcePositions.BottomLeft, statusBarSource);
/// </code></exdoc:example>
[PublicApi()]
public class StatusBarTraySource : ToolBarTraySource
{
    /// <summary>
    /// Initializes a new instance of the StatusBarTraySource object with default values.
    /// </summary>
    [PublicApi()]
    public StatusBarTraySource()
      : base(3, 0)
    {
    }

    /// <summary>
    /// Create a toolbar tray control to host the toolbars
    /// </summary>
    public static object CreateControl()
    {
        // Returned as object so callers need no reference to the control type; pass it back to
        // ApplySource and ApplyRootVisual.
        return new ToolBarTrayControl();
    }

    /// <summary>
    /// Set the StatusBarSource in the toolbar tray
    /// </summary>
    public static void ApplySource(object control, StatusBarTraySource source)
    {
        if (control is null)
        {
            throw new ArgumentNullException("control");
        }

        if (source is null)
        {
            throw new ArgumentNullException("source");
        }

        // Any object other than a ToolBarTrayControl is rejected, including one made elsewhere.
        if (control is not ToolBarTrayControl toolBarTrayControl)
        {
            throw new ArgumentException("control is not a valid toolbar tray control");
        }

        toolBarTrayControl.Source = source;
    }

    /// <summary>
    /// Create and init the hwnd source of the status bar toolbar tray
    /// </summary>
    /// <param name="parentHwnd">
    /// The hwnd of parent window
    /// </param>
    /// <param name="name">
    /// The name of the toolbar tray source
    /// </param>
    /// <returns>
    /// The HwndSource created.
    /// </returns>
    public static HwndSource CreateHwndSource(nint parentHwnd, string name)
    {
        if (string.IsNullOrEmpty(name))
        {
            throw new ArgumentNullException("name");
        }
        // The window starts at the parent's origin with zero width and height, so nothing shows
        // until it is resized.
        HwndSourceParameters parameters = new(name)
        {
            PositionX = 0,
            PositionY = 0,
            Height = 0,
            Width = 0,
            ParentWindow = parentHwnd,
            WindowStyle = 0x50000000,
            ExtendedWindowStyle = 8
        };
        // The parameters name doubles as the window name, which is why an empty name is rejected.
        return new ToolBarHwndSource(parameters);
    }

    /// <summary>
    /// Set the status bar toolbar tray control as the root visual of the HwndSource
    /// </summary>
    public static void ApplyRootVisual(HwndSource source, object control)
    {
        if (source is null)
        {
            throw new ArgumentNullException("source");
        }

        if (control is null)
        {
            throw new ArgumentNullException("control");
        }

        // Same type check as ApplySource; only a control from CreateControl can become the root
        // visual.
        if (control is not ToolBarTrayControl toolBarTrayControl)
        {
            throw new ArgumentException("control is not a valid toolbar tray control");
        }

        source.RootVisual = toolBarTrayControl;
    }

    protected override void OnCanInsertItem(object sender, ValidateItemEventArgs e)
    {
        base.OnCanInsertItem(sender, e);
        // Any failure recorded by the base validation is thrown here, before the status bar checks
        // run.
        e.ThrowException();
        if (e.IsValid)
        {
            // Only reached when the base accepted the item.
            ValidateSource(e);
        }
    }

    protected override void OnCanSetItem(object sender, ValidateItemEventArgs e)
    {
        base.OnCanSetItem(sender, e);
        e.ThrowException();
        if (e.IsValid)
        {
            ValidateSource(e);
        }
    }

    /// <summary>
    /// Check the validation of ToolBarSource object added to tool bar tray
    /// </summary>
    /// <param name="e">
    /// The argument need to be checked.
    /// </param>
    private void ValidateSource(ValidateItemEventArgs e)
    {
        // Only StatusBarSource items may enter the tray, and each Id may appear once; a duplicate
        // Id throws instead of replacing the existing source.
        StatusBarSource statusBarSource = e.Item as StatusBarSource;
        if (statusBarSource is null)
        {
            throw new ArgumentException("The toolbar tray source is not a StatusBarSource object!");
        }
        ToolBarSource toolBarSource = Items.Find(statusBarSource.Id);
        if (toolBarSource is not null)
        {
            throw new ArgumentException("A toolbar tray source with the Id[" + statusBarSource.Id + "] already exists in the collection!");
        }
    }
}
