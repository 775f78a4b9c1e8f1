using System;
using System.ComponentModel;
using System.Windows.Media;
using EvnoTec.Internal.InfoCenter;
using EvnoTec.Internal.Windows;
using EvnoTec.Windows;
using EvnoTec.Windows.ToolBars;

namespace EvnoTec.Private.Windows
{
    /// <summary>
    /// Shared ribbon display settings. Every setter returns early when the value is unchanged, so
    /// PropertyChanged fires only on a real change.
    /// </summary>
    public sealed class ComponentSettings : INotifyPropertyChanged
    {
        /// <summary>
        /// Read through to ComponentManager on every access. Nothing is stored here.
        /// </summary>
        public static InfoToolbar InfoCenterToolBar => ComponentManager.InfoCenterToolBar;

        public Internal.Windows.Theme CurrentTheme
        {
            get { return CurTheme; }
            // A null theme throws. Assigning the current theme returns before any restyling or
            // notification.
            set
            {
                if (value == null) { throw new ArgumentNullException("value", @"Themes.Current cannot be set to null value."); }
                if (CurTheme == value) { return; }
                CurTheme = value;

                // With no ribbon yet, only the value is stored and the change is announced. No
                // style is applied here.
                if (ComponentManager.Ribbon != null)
                {
                    // This check comes before Apply, so a theme without a ribbon style fails with
                    // this message rather than partway through the loop below.
                    if (CurTheme.Ribbon == null
                        || CurTheme.Ribbon.ItemStyle == null)
                    {
                        throw new NullReferenceException(@"CurrentTheme has no content for RibbonTheme or ItemStyle.");
                    }
                    CurTheme.Ribbon.ItemStyle.Apply(ComponentManager.Ribbon);
                    // Floating panel frames sit outside the main ribbon tree, so each tray is
                    // styled as well to match the new theme.
                    foreach (var ribbonPanelFrame in ComponentManager.Ribbon.FloatingPanelFrames)
                    {
                        CurTheme.Ribbon.ItemStyle.Apply(ribbonPanelFrame.PanelTray);
                    }
                }

                NotifyPropertyChanged("CurrentTheme");
            }
        }

        /// <summary>
        /// Defaults to Dark. The internal setter skips the null check, the styling and the
        /// notification that CurrentTheme performs.
        /// </summary>
        internal Internal.Windows.Theme CurTheme { get; set; } = Internal.Windows.Themes.Dark;

        /// <summary>
        /// The QuickAccessToolBar that embedded in System window at the right side of the system window title bar.
        /// </summary>
        public QuickAccessToolBarTraySource QuickAccessToolBarTray
        {
            // Created on first read and reused, so this getter never returns null.
            get
            {
                if (mQuickAccessToolBarTray == null)
                {
                    mQuickAccessToolBarTray = new QuickAccessToolBarTraySource();
                }
                return mQuickAccessToolBarTray;
            }
        }

        private QuickAccessToolBarTraySource mQuickAccessToolBarTray;

        public bool IsStandardButtonBorderVisible
        {
            get { return mbIsStandardButtonBorderVisible; }
            set
            {
                if (mbIsStandardButtonBorderVisible != value)
                {
                    mbIsStandardButtonBorderVisible = value;
                    NotifyPropertyChanged("IsStandardButtonBorderVisible");
                }
            }
        }

        /// <summary>
        /// Borders start visible.
        /// </summary>
        private bool mbIsStandardButtonBorderVisible = true;

        public bool IsRowPanelPaddingEnabled
        {
            get { return mbIsRowPanelPaddingEnabled; }
            set
            {
                if (mbIsRowPanelPaddingEnabled != value)
                {
                    mbIsRowPanelPaddingEnabled = value;
                    NotifyPropertyChanged("IsRowPanelPaddingEnabled");
                }
            }
        }
        /// <summary>
        /// Row panel padding starts enabled.
        /// </summary>
        private bool mbIsRowPanelPaddingEnabled = true;

        /// <summary>
        /// Obtains whether RibbonPanel items are top justified when Ribbon orientation is Vertical. Used for testing and static settings. Default is false.
        /// </summary>
        /// <remarks>There should be normally no need for user to call this. Intended for testing and static settings. Default is false.</remarks>
        public bool AreItemsTopJustifiedInVerticalRibbon
        {
            get { return mAreItemsTopJustifiedInVerticalOrientation; }
            set
            {
                if (mAreItemsTopJustifiedInVerticalOrientation != value)
                {
                    mAreItemsTopJustifiedInVerticalOrientation = value;
                    NotifyPropertyChanged("AreItemsTopJustifiedInVerticalRibbon");
                }
            }
        }

        private bool mAreItemsTopJustifiedInVerticalOrientation = false;

        /// <summary>
        /// Obtains whether to enforce EmbeddedVM Offset Hack. Used for testing and static settings. Default is false.
        /// </summary>
        /// <remarks>There should be normally no need for user to call this. Intended for testing and static settings. Default is false.</remarks>
        [DefaultValue(false)]
        public bool IsVMParallels4AndEarlier
        {
            get { return mbIsVMParallels4AndEarlier; }
            set
            {
                if (mbIsVMParallels4AndEarlier != value)
                {
                    mbIsVMParallels4AndEarlier = value;
                    NotifyPropertyChanged("IsVMParallels4AndEarlier");
                }
            }
        }
        private bool mbIsVMParallels4AndEarlier = false;

        /// <summary>
        /// The location of the QuickAccessToolBarTray
        /// </summary>
        public QuickAccessToolBarLocation QuickAccessToolBarLocation
        {
            get { return mQuickAccessToolBarLocation; }
            set
            {
                // Only BelowRibbon is validated, and only when a ribbon exists. With no ribbon any
                // location is accepted, and this setter does not recheck it if the ribbon is later
                // created or turned vertical.
                if (value != mQuickAccessToolBarLocation)
                {
                    if (value == QuickAccessToolBarLocation.BelowRibbon)
                    {
                        if (ComponentManager.Ribbon != null && ComponentManager.Ribbon.RibbonOrientation != System.Windows.Controls.Orientation.Horizontal)
                        {
                            throw new InvalidOperationException("The main ribbon's orientation is not horizontal. The quick access toolbar cannot be moved below the ribbon.");
                        }
                    }

                    mQuickAccessToolBarLocation = value;
                    NotifyPropertyChanged("QuickAccessToolBarLocation");
                }
            }
        }
        /// <summary>
        /// Starts at the enum's zero member.
        /// </summary>
        private QuickAccessToolBarLocation mQuickAccessToolBarLocation;

        /// <summary>
        /// BitmapScalingMode used by the ribbon buttons.
        /// </summary>
        public BitmapScalingMode ImageScalingMode
        {
            get { return mImageScalingMode; }
            set
            {
                if (mImageScalingMode != value)
                {
                    mImageScalingMode = value;
                    NotifyPropertyChanged("ImageScalingMode");
                }
            }
        }
        /// <summary>
        /// Starts at BitmapScalingMode.Unspecified, the zero value.
        /// </summary>
        private BitmapScalingMode mImageScalingMode;

        /// <summary>
        /// Obtains whether the title of a RibbonPanel is horizontal in vertical orientation.
        /// </summary>
        [DefaultValue(false)]
        public bool IsHorizontalTitleInVerticalOrientation
        {
            get { return mbIsHorizontalTitleInVerticalOrientation; }
            set
            {
                if (mbIsHorizontalTitleInVerticalOrientation != value)
                {
                    mbIsHorizontalTitleInVerticalOrientation = value;
                    NotifyPropertyChanged("IsHorizontalTitleInVerticalOrientation");
                }
            }
        }
        private bool mbIsHorizontalTitleInVerticalOrientation;

        /// <summary>
        /// Obtains whether users can use wide or narrow DialogLauncherButton
        /// </summary>
        [DefaultValue(false)]
        public bool IsDialogLauncherButtonWide
        {
            get { return mbIsDialogLauncherButtonWide; }
            set
            {
                if (mbIsDialogLauncherButtonWide != value)
                {
                    mbIsDialogLauncherButtonWide = value;
                    NotifyPropertyChanged("IsDialogLauncherButtonWide");
                }
            }
        }
        private bool mbIsDialogLauncherButtonWide;

        /// <summary>
        /// The popup for the keytip of the application button, as far as possible of the overflow button beside the 
        /// CaptionToolBarTray (which is a XAML element, thus is located in a topmost position.
        /// </summary>
        public System.Windows.Controls.Primitives.Popup ApplicationButtonKeyTipPopup => KeyTipManager.ApplicationButtonKeyTipPopup;

        /// <summary>
        /// Obtains whether large button in ribbon can lose its text when the RibbonPanel is in vertical orientation
        /// when there is not enough space to display both the image and the text.
        /// </summary>
        [DefaultValue(false)]
        public bool CanLargeButtonLoseTextInVerticalRibbon
        {
            get { return mCanLargeButtonLoseTextInVerticalRibbon; }
            set
            {
                if (mCanLargeButtonLoseTextInVerticalRibbon != value)
                {
                    mCanLargeButtonLoseTextInVerticalRibbon = value;
                    NotifyPropertyChanged("CanLargeButtonLoseTextInVerticalRibbon");
                }
            }
        }
        private bool mCanLargeButtonLoseTextInVerticalRibbon;

        /// <summary>
        /// Obtains whether the driver can run pixel shader.
        /// </summary>
        public bool CanPixelShaderWork => mbCanPixelShaderWork;
        /// <summary>
        /// Set once in the constructor. It has no setter and raises no PropertyChanged.
        /// </summary>
        private bool mbCanPixelShaderWork;

        /// <summary>
        /// Obtains whether we want to use the original size of the image. It's useful for testing purpose. Default is false.
        /// </summary>
        [DefaultValue(false)]
        public bool UseOriginalImageSize
        {
            get { return mbUseOriginalImageSize; }
            set
            {
                if (mbUseOriginalImageSize != value)
                {
                    mbUseOriginalImageSize = value;
                    NotifyPropertyChanged("UseOriginalImageSize");
                }
            }
        }
        private bool mbUseOriginalImageSize;

        /// <summary>
        /// The KeyTipManager object that provides the API to customize the Alt+Key shortcuts.
        /// </summary>
        public KeyTipManager KeyTipManager => mKeyTipManager;

        /// <summary>
        /// One KeyTipManager per settings object, created with it and never replaced.
        /// </summary>
        private readonly KeyTipManager mKeyTipManager = new KeyTipManager();

        public ComponentSettings()
        {
            // Pixel shader support is probed once here. It is not re-evaluated if the display or
            // render tier changes later.
            mbCanPixelShaderWork = CheckPixelShaderSupport();
        }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// The name must match the property name exactly, or bindings to that property silently
        /// stop updating.
        /// </summary>
        private void NotifyPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        private bool CheckPixelShaderSupport()
        {
            // Asks WPF whether pixel shader version 2.0 is supported by the current render tier.
            return RenderCapability.IsPixelShaderVersionSupported(2, 0);
        }
    }
}
