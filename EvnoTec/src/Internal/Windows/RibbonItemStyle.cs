/*
 * Holds layout values and a shared bundle of brushes and images for ribbon items, and copies them
 * onto WPF elements as dependency property values that descendants inherit. Its dependency
 * properties are registered with FrameworkElement as owner, so the internal static Get, Set and
 * Clear helpers can store and read them on any framework element. An instance is set up through
 * its properties. Five layout values live in their own fields, and every other instance property
 * except ItemStyleProperties reads and writes the single object held in mItemStyleProperties.
 * Apply writes the five layout values, the element itself as host, and that object onto an element
 * as local values; the static overload first looks the instance up by resource key, and Clear
 * removes the same seven local values. Elements read the inherited values back through the static
 * getters, and GetItemStyleProperties falls back to ItemStyleProperties.Default when nothing was
 * supplied.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using EvnoTec.Windows;
using EvnoTec.Private.Windows;
using EvnoTec.Internal.Windows;

namespace EvnoTec.Internal.Windows
{
    /// <summary>
    /// A configured instance works like a template: its own properties change no element until
    /// Apply copies them. After Apply, the five layout values on the element are snapshots, while
    /// the ItemStyleProperties object stays shared by reference between this instance and every
    /// element it was applied to.
    /// </summary>
    public class RibbonItemStyle
    {
        /// <summary>
        /// Registered with Register, not RegisterAttached, but with FrameworkElement as owner, so
        /// SetValue and GetValue work on any framework element. The name must stay unique among
        /// properties owned by FrameworkElement, or registration throws when this class is first
        /// initialized. The default is null. Inherits pushes a value set on an element down to
        /// descendants that have no local value. Each of the four layout flags makes a change
        /// invalidate measure and arrange on both the element and its parent.
        /// </summary>
        public static readonly DependencyProperty IsItemTextVisibleProperty = DependencyProperty.Register("IsItemTextVisible", typeof(System.Nullable<System.Boolean>), typeof(System.Windows.FrameworkElement), new FrameworkPropertyMetadata(default(System.Nullable<System.Boolean>), FrameworkPropertyMetadataOptions.AffectsMeasure | FrameworkPropertyMetadataOptions.AffectsArrange | FrameworkPropertyMetadataOptions.AffectsParentMeasure | FrameworkPropertyMetadataOptions.AffectsParentArrange | FrameworkPropertyMetadataOptions.Inherits));

        /// <summary>
        /// Uses the same registration pattern and flags as IsItemTextVisibleProperty, with a
        /// nullable RibbonItemSize that defaults to null; Apply stores mnCollapsedSize here.
        /// </summary>
        public static readonly DependencyProperty CollapsedSizeProperty = DependencyProperty.Register("CollapsedSize", typeof(System.Nullable<EvnoTec.Windows.RibbonItemSize>), typeof(System.Windows.FrameworkElement), new FrameworkPropertyMetadata(default(System.Nullable<EvnoTec.Windows.RibbonItemSize>), FrameworkPropertyMetadataOptions.AffectsMeasure | FrameworkPropertyMetadataOptions.AffectsArrange | FrameworkPropertyMetadataOptions.AffectsParentMeasure | FrameworkPropertyMetadataOptions.AffectsParentArrange | FrameworkPropertyMetadataOptions.Inherits));

        /// <summary>
        /// Because it inherits, a child with no local value reports the nearest ancestor's value.
        /// For example, an item inside a panel that Apply gave a size returns that size, and it
        /// returns null once Clear has removed the value from every ancestor.
        /// </summary>
        public static readonly DependencyProperty ItemSizeProperty = DependencyProperty.Register("ItemSize", typeof(System.Nullable<EvnoTec.Windows.RibbonItemSize>), typeof(System.Windows.FrameworkElement), new FrameworkPropertyMetadata(default(System.Nullable<EvnoTec.Windows.RibbonItemSize>), FrameworkPropertyMetadataOptions.AffectsMeasure | FrameworkPropertyMetadataOptions.AffectsArrange | FrameworkPropertyMetadataOptions.AffectsParentMeasure | FrameworkPropertyMetadataOptions.AffectsParentArrange | FrameworkPropertyMetadataOptions.Inherits));

        /// <summary>
        /// A nullable Orientation with a null default, inherited and layout-affecting like the
        /// other item properties. Switching it between Horizontal and Vertical on a container
        /// remeasures every descendant that inherits it.
        /// </summary>
        public static readonly DependencyProperty ItemOrientationProperty = DependencyProperty.Register("ItemOrientation", typeof(System.Nullable<System.Windows.Controls.Orientation>), typeof(System.Windows.FrameworkElement), new FrameworkPropertyMetadata(default(System.Nullable<System.Windows.Controls.Orientation>), FrameworkPropertyMetadataOptions.AffectsMeasure | FrameworkPropertyMetadataOptions.AffectsArrange | FrameworkPropertyMetadataOptions.AffectsParentMeasure | FrameworkPropertyMetadataOptions.AffectsParentArrange | FrameworkPropertyMetadataOptions.Inherits));

        /// <summary>
        /// The only non-nullable layout property here. Its default is false, which is why
        /// GetIsCollapsed can unbox straight to bool. It inherits, so setting it on a container
        /// changes the value read by every descendant that lacks its own.
        /// </summary>
        public static readonly DependencyProperty IsCollapsedProperty = DependencyProperty.Register("IsCollapsed", typeof(System.Boolean), typeof(System.Windows.FrameworkElement), new FrameworkPropertyMetadata(false, FrameworkPropertyMetadataOptions.AffectsMeasure | FrameworkPropertyMetadataOptions.AffectsArrange | FrameworkPropertyMetadataOptions.AffectsParentMeasure | FrameworkPropertyMetadataOptions.AffectsParentArrange | FrameworkPropertyMetadataOptions.Inherits));

        /// <summary>
        /// Unlike the others, this property neither inherits nor affects arrange or the parent; a
        /// change invalidates only the measure of the element that holds it. Neither Apply nor
        /// Clear touches it, so it survives reapplying or clearing a style, and resetting it takes
        /// SetIsPreviewing(false).
        /// </summary>
        public static readonly DependencyProperty IsPreviewingProperty = DependencyProperty.Register("IsPreviewing", typeof(System.Boolean), typeof(System.Windows.FrameworkElement), new FrameworkPropertyMetadata(false, FrameworkPropertyMetadataOptions.AffectsMeasure));

        /// <summary>
        /// Inherited but with no layout flags, so changing it never triggers a layout pass. Apply
        /// writes the target element itself here, which lets any descendant find, through
        /// GetHostControl, the nearest element that holds this value.
        /// </summary>
        public static readonly DependencyProperty HostControlProperty = DependencyProperty.Register("HostControl", typeof(System.Windows.FrameworkElement), typeof(System.Windows.FrameworkElement), new FrameworkPropertyMetadata(default(System.Windows.FrameworkElement), FrameworkPropertyMetadataOptions.Inherits));

        /// <summary>
        /// Holds an ItemStyleProperties reference that inherits down the tree; AffectsRender makes
        /// a new reference cause a redraw. Its default is null, which GetItemStyleProperties turns
        /// into ItemStyleProperties.Default.
        /// </summary>
        public static readonly DependencyProperty ItemStylePropertiesProperty = 
            DependencyProperty.Register("ItemStyleProperties", typeof(ItemStyleProperties), typeof(System.Windows.FrameworkElement), 
            new FrameworkPropertyMetadata(default(ItemStyleProperties), FrameworkPropertyMetadataOptions.AffectsRender | FrameworkPropertyMetadataOptions.Inherits));

        /// <summary>
        /// Instance-side value that Apply writes to IsItemTextVisibleProperty. Null here is still
        /// written, as a local null, which on the element hides any value inherited from an
        /// ancestor.
        /// </summary>
        private System.Nullable<System.Boolean> mbIsItemTextVisible = null;

        /// <summary>
        /// Setting this changes no element; only a later Apply copies the value out.
        /// </summary>
        public System.Nullable<System.Boolean> IsItemTextVisible
        {
            get
            {
                return mbIsItemTextVisible;
            }
            set
            {
                mbIsItemTextVisible = value;
            }
        }

        /// <summary>
        /// Copied by Apply to ItemSizeProperty. Leaving it null still writes a local null, so the
        /// element stops inheriting an ancestor's size.
        /// </summary>
        private System.Nullable<RibbonItemSize> mnItemSize = null;

        public System.Nullable<RibbonItemSize> ItemSize
        {
            get
            {
                return mnItemSize;
            }
            set
            {
                mnItemSize = value;
            }
        }

        /// <summary>
        /// Copied by Apply to CollapsedSizeProperty, with the same null rule as mnItemSize.
        /// </summary>
        private System.Nullable<RibbonItemSize> mnCollapsedSize = null;

        public System.Nullable<RibbonItemSize> CollapsedSize
        {
            get
            {
                return mnCollapsedSize;
            }
            set
            {
                mnCollapsedSize = value;
            }
        }

        /// <summary>
        /// Copied by Apply to ItemOrientationProperty. A null here overrides an orientation
        /// inherited from above instead of leaving it in effect.
        /// </summary>
        private System.Nullable<System.Windows.Controls.Orientation> mnItemOrientation = null;

        public System.Nullable<System.Windows.Controls.Orientation> ItemOrientation
        {
            get
            {
                return mnItemOrientation;
            }
            set
            {
                mnItemOrientation = value;
            }
        }

        /// <summary>
        /// Starts false and Apply always writes it. Applying a style that never set IsCollapsed
        /// therefore turns it off on the element, even when an ancestor set it true.
        /// </summary>
        private Boolean mbIsCollapsed = default(Boolean);

        public Boolean IsCollapsed
        {
            get
            {
                return mbIsCollapsed;
            }
            set
            {
                mbIsCollapsed = value;
            }
        }

        /// <summary>
        /// Created up front so the pass-through accessors below work on a freshly constructed
        /// instance before anything assigns ItemStyleProperties. Apply hands this same object to
        /// elements, so it is shared rather than copied.
        /// </summary>
        private ItemStyleProperties mItemStyleProperties = new ItemStyleProperties();

        /// <summary>
        /// A pass-through to the shared object, like every instance property from here down apart
        /// from ItemStyleProperties itself; this class keeps no field for it.
        /// </summary>
        public System.Nullable<GalleryDisplayMode> GalleryDisplayMode
        {
            get
            {
                return mItemStyleProperties.GalleryDisplayMode;
            }
            set
            {
                mItemStyleProperties.GalleryDisplayMode = value;
            }
        }

        /// <summary>
        /// Non-nullable, unlike GalleryDisplayMode. A change made after Apply is seen by anyone who
        /// later reads the shared object through GetItemStyleProperties, but the dependency
        /// property still holds the same reference and so reports no change.
        /// </summary>
        public System.Boolean UseMinWidthAsStartingWidth
        {
            get
            {
                return mItemStyleProperties.UseMinWidthAsStartingWidth;
            }
            set
            {
                mItemStyleProperties.UseMinWidthAsStartingWidth = value;
            }
        }

        /// <summary>
        /// Writing any brush here stores it in mItemStyleProperties. Two RibbonItemStyle instances
        /// given one ItemStyleProperties through the ItemStyleProperties setter therefore see each
        /// other's brush changes.
        /// </summary>
        public System.Windows.Media.Brush RibbonTextBoxPromptForeground
        {
            get
            {
                return mItemStyleProperties.RibbonTextBoxPromptForeground;
            }
            set
            {
                mItemStyleProperties.RibbonTextBoxPromptForeground = value;
            }
        }

        /// <summary>
        /// The text foreground accessors forward each brush as is. This class chooses no default or
        /// fallback brush, so what an unset brush returns is decided by ItemStyleProperties.
        /// </summary>
        public System.Windows.Media.Brush TextForeground
        {
            get
            {
                return mItemStyleProperties.TextForeground;
            }
            set
            {
                mItemStyleProperties.TextForeground = value;
            }
        }

        public System.Windows.Media.Brush DisabledTextForeground
        {
            get
            {
                return mItemStyleProperties.DisabledTextForeground;
            }
            set
            {
                mItemStyleProperties.DisabledTextForeground = value;
            }
        }

        public System.Windows.Media.Brush LoginTextForeground
        {
            get
            {
                return mItemStyleProperties.LoginTextForeground;
            }
            set
            {
                mItemStyleProperties.LoginTextForeground = value;
            }
        }

        public System.Windows.Media.Brush QatTextForeground
        {
            get
            {
                return mItemStyleProperties.QatTextForeground;
            }
            set
            {
                mItemStyleProperties.QatTextForeground = value;
            }
        }

        /// <summary>
        /// Each getter from here on dereferences mItemStyleProperties, so the ItemStyleProperties
        /// property must not have been set to null before these are used.
        /// </summary>
        public System.Windows.Media.Brush StandardButtonBorderBrush
        {
            get
            {
                return mItemStyleProperties.StandardButtonBorderBrush;
            }
            set
            {
                mItemStyleProperties.StandardButtonBorderBrush = value;
            }
        }

        public System.Windows.Media.Brush StandardButtonWithTextBorderBrush
        {
            get
            {
                return mItemStyleProperties.StandardButtonWithTextBorderBrush;
            }
            set
            {
                mItemStyleProperties.StandardButtonWithTextBorderBrush = value;
            }
        }

        public System.Windows.Media.Brush StandardButtonBackground
        {
            get
            {
                return mItemStyleProperties.StandardButtonBackground;
            }
            set
            {
                mItemStyleProperties.StandardButtonBackground = value;
            }
        }

        /// <summary>
        /// Declared as Brush through the System.Windows.Media using directive; it is the same type
        /// as the fully qualified System.Windows.Media.Brush used by its neighbours.
        /// </summary>
        public Brush LargeButtonBorderBrush
        {
            get
            {
                return mItemStyleProperties.LargeButtonBorderBrush;
            }
            set
            {
                mItemStyleProperties.LargeButtonBorderBrush = value;
            }
        }

        /// <summary>
        /// The combo box accessors come mostly as background and border pairs. Each forwards to the
        /// member of the shared object with the same name, and writing one member of a pair leaves
        /// the other unchanged.
        /// </summary>
        public System.Windows.Media.Brush ComboBoxBackgroundBrush
        {
            get
            {
                return mItemStyleProperties.ComboBoxBackgroundBrush;
            }
            set
            {
                mItemStyleProperties.ComboBoxBackgroundBrush = value;
            }
        }

        public System.Windows.Media.Brush ComboBoxBorderBrush
        {
            get
            {
                return mItemStyleProperties.ComboBoxBorderBrush;
            }
            set
            {
                mItemStyleProperties.ComboBoxBorderBrush = value;
            }
        }

        public System.Windows.Media.Brush ComboBoxRollOverBackgroundBrush
        {
            get
            {
                return mItemStyleProperties.ComboBoxRollOverBackgroundBrush;
            }
            set
            {
                mItemStyleProperties.ComboBoxRollOverBackgroundBrush = value;
            }
        }

        public System.Windows.Media.Brush ComboBoxRollOverBorderBrush
        {
            get
            {
                return mItemStyleProperties.ComboBoxRollOverBorderBrush;
            }
            set
            {
                mItemStyleProperties.ComboBoxRollOverBorderBrush = value;
            }
        }

        public System.Windows.Media.Brush ComboBoxSelectBackgroundBrush
        {
            get
            {
                return mItemStyleProperties.ComboBoxSelectBackgroundBrush;
            }
            set
            {
                mItemStyleProperties.ComboBoxSelectBackgroundBrush = value;
            }
        }

        public System.Windows.Media.Brush ComboBoxSelectBorderBrush
        {
            get
            {
                return mItemStyleProperties.ComboBoxSelectBorderBrush;
            }
            set
            {
                mItemStyleProperties.ComboBoxSelectBorderBrush = value;
            }
        }

        public System.Windows.Media.Brush ComboBoxButtonRollOverBackgroundBrush
        {
            get
            {
                return mItemStyleProperties.ComboBoxButtonRollOverBackgroundBrush;
            }
            set
            {
                mItemStyleProperties.ComboBoxButtonRollOverBackgroundBrush = value;
            }
        }

        public System.Windows.Media.Brush ComboBoxButtonRollOverBorderBrush
        {
            get
            {
                return mItemStyleProperties.ComboBoxButtonRollOverBorderBrush;
            }
            set
            {
                mItemStyleProperties.ComboBoxButtonRollOverBorderBrush = value;
            }
        }

        public System.Windows.Media.Brush ComboBoxButtonPressedBackgroundBrush
        {
            get
            {
                return mItemStyleProperties.ComboBoxButtonPressedBackgroundBrush;
            }
            set
            {
                mItemStyleProperties.ComboBoxButtonPressedBackgroundBrush = value;
            }
        }

        public System.Windows.Media.Brush ComboBoxButtonPressedBorderBrush
        {
            get
            {
                return mItemStyleProperties.ComboBoxButtonPressedBorderBrush;
            }
            set
            {
                mItemStyleProperties.ComboBoxButtonPressedBorderBrush = value;
            }
        }

        /// <summary>
        /// The toggle button accessors repeat the same pattern through several states. None adds
        /// logic, so each returns exactly what the shared object holds for that member.
        /// </summary>
        public System.Windows.Media.Brush ToggleButtonPressedBorderBrush
        {
            get
            {
                return mItemStyleProperties.ToggleButtonPressedBorderBrush;
            }
            set
            {
                mItemStyleProperties.ToggleButtonPressedBorderBrush = value;
            }
        }

        public System.Windows.Media.Brush ToggleButtonPressedBackgroundBrush
        {
            get
            {
                return mItemStyleProperties.ToggleButtonPressedBackgroundBrush;
            }
            set
            {
                mItemStyleProperties.ToggleButtonPressedBackgroundBrush = value;
            }
        }

        public System.Windows.Media.Brush ToggleButtonRollOverBorderBrush
        {
            get
            {
                return mItemStyleProperties.ToggleButtonRollOverBorderBrush;
            }
            set
            {
                mItemStyleProperties.ToggleButtonRollOverBorderBrush = value;
            }
        }

        public System.Windows.Media.Brush ToggleButtonRollOverBackgroundBrush
        {
            get
            {
                return mItemStyleProperties.ToggleButtonRollOverBackgroundBrush;
            }
            set
            {
                mItemStyleProperties.ToggleButtonRollOverBackgroundBrush = value;
            }
        }


        /// <summary>
        /// The checked accessors are separate members of the shared object. A value written here
        /// after Apply changes what elements read, without resetting ItemStylePropertiesProperty on
        /// any of them.
        /// </summary>
        public System.Windows.Media.Brush ToggleButtonCheckedBorderBrush
        {
            get
            {
                return mItemStyleProperties.ToggleButtonCheckedBorderBrush;
            }
            set
            {
                mItemStyleProperties.ToggleButtonCheckedBorderBrush = value;
            }
        }

        public System.Windows.Media.Brush ToggleButtonCheckedBackgroundBrush
        {
            get
            {
                return mItemStyleProperties.ToggleButtonCheckedBackgroundBrush;
            }
            set
            {
                mItemStyleProperties.ToggleButtonCheckedBackgroundBrush = value;
            }
        }

        public System.Windows.Media.Brush ToggleButtonCheckedPressedBorderBrush
        {
            get
            {
                return mItemStyleProperties.ToggleButtonCheckedPressedBorderBrush;
            }
            set
            {
                mItemStyleProperties.ToggleButtonCheckedPressedBorderBrush = value;
            }
        }

        public System.Windows.Media.Brush ToggleButtonCheckedPressedBackgroundBrush
        {
            get
            {
                return mItemStyleProperties.ToggleButtonCheckedPressedBackgroundBrush;
            }
            set
            {
                mItemStyleProperties.ToggleButtonCheckedPressedBackgroundBrush = value;
            }
        }

        public System.Windows.Media.Brush ToggleButtonCheckedRollOverBorderBrush
        {
            get
            {
                return mItemStyleProperties.ToggleButtonCheckedRollOverBorderBrush;
            }
            set
            {
                mItemStyleProperties.ToggleButtonCheckedRollOverBorderBrush = value;
            }
        }

        public System.Windows.Media.Brush ToggleButtonCheckedRollOverBackgroundBrush
        {
            get
            {
                return mItemStyleProperties.ToggleButtonCheckedRollOverBackgroundBrush;
            }
            set
            {
                mItemStyleProperties.ToggleButtonCheckedRollOverBackgroundBrush = value;
            }
        }

        /// <summary>
        /// The indeterminate accessors are their own members too; setting the checked ones does not
        /// fill these in.
        /// </summary>
        public System.Windows.Media.Brush ToggleButtonIndeterminateBorderBrush
        {
            get
            {
                return mItemStyleProperties.ToggleButtonIndeterminateBorderBrush;
            }
            set
            {
                mItemStyleProperties.ToggleButtonIndeterminateBorderBrush = value;
            }
        }

        public System.Windows.Media.Brush ToggleButtonIndeterminateBackgroundBrush
        {
            get
            {
                return mItemStyleProperties.ToggleButtonIndeterminateBackgroundBrush;
            }
            set
            {
                mItemStyleProperties.ToggleButtonIndeterminateBackgroundBrush = value;
            }
        }

        public System.Windows.Media.Brush ToggleButtonIndeterminatePressedBorderBrush
        {
            get
            {
                return mItemStyleProperties.ToggleButtonIndeterminatePressedBorderBrush;
            }
            set
            {
                mItemStyleProperties.ToggleButtonIndeterminatePressedBorderBrush = value;
            }
        }

        public System.Windows.Media.Brush ToggleButtonIndeterminatePressedBackgroundBrush
        {
            get
            {
                return mItemStyleProperties.ToggleButtonIndeterminatePressedBackgroundBrush;
            }
            set
            {
                mItemStyleProperties.ToggleButtonIndeterminatePressedBackgroundBrush = value;
            }
        }

        public System.Windows.Media.Brush ToggleButtonIndeterminateRollOverBorderBrush
        {
            get
            {
                return mItemStyleProperties.ToggleButtonIndeterminateRollOverBorderBrush;
            }
            set
            {
                mItemStyleProperties.ToggleButtonIndeterminateRollOverBorderBrush = value;
            }
        }

        public System.Windows.Media.Brush ToggleButtonIndeterminateRollOverBackgroundBrush
        {
            get
            {
                return mItemStyleProperties.ToggleButtonIndeterminateRollOverBackgroundBrush;
            }
            set
            {
                mItemStyleProperties.ToggleButtonIndeterminateRollOverBackgroundBrush = value;
            }
        }

        public System.Windows.Media.Brush ToggleButtonIndeterminateMiddleBorderBrush
        {
            get
            {
                return mItemStyleProperties.ToggleButtonIndeterminateMiddleBorderBrush;
            }
            set
            {
                mItemStyleProperties.ToggleButtonIndeterminateMiddleBorderBrush = value;
            }
        }

        public System.Windows.Media.Brush ToggleButtonIndeterminateInnerBorderBrush
        {
            get
            {
                return mItemStyleProperties.ToggleButtonIndeterminateInnerBorderBrush;
            }
            set
            {
                mItemStyleProperties.ToggleButtonIndeterminateInnerBorderBrush = value;
            }
        }

        /// <summary>
        /// The button brushes in this stretch are independent of the toggle button ones above.
        /// Setting one does not change the other.
        /// </summary>
        public System.Windows.Media.Brush PressedButtonBorderBrush
        {
            get
            {
                return mItemStyleProperties.PressedButtonBorderBrush;
            }
            set
            {
                mItemStyleProperties.PressedButtonBorderBrush = value;
            }
        }

        public System.Windows.Media.Brush PressedButtonBackgroundBrush
        {
            get
            {
                return mItemStyleProperties.PressedButtonBackgroundBrush;
            }
            set
            {
                mItemStyleProperties.PressedButtonBackgroundBrush = value;
            }
        }

        public System.Windows.Media.Brush RollOverButtonBorderBrush
        {
            get
            {
                return mItemStyleProperties.RollOverButtonBorderBrush;
            }
            set
            {
                mItemStyleProperties.RollOverButtonBorderBrush = value;
            }
        }

        public System.Windows.Media.Brush RollOverButtonBackgroundBrush
        {
            get
            {
                return mItemStyleProperties.RollOverButtonBackgroundBrush;
            }
            set
            {
                mItemStyleProperties.RollOverButtonBackgroundBrush = value;
            }
        }

        public System.Windows.Media.Brush RollOverListButtonBackgroundBrush
        {
            get
            {
                return mItemStyleProperties.RollOverListButtonBackgroundBrush;
            }
            set
            {
                mItemStyleProperties.RollOverListButtonBackgroundBrush = value;
            }
        }

        public System.Windows.Media.Brush ActiveButtonBorderBrush
        {
            get
            {
                return mItemStyleProperties.ActiveButtonBorderBrush;
            }
            set
            {
                mItemStyleProperties.ActiveButtonBorderBrush = value;
            }
        }

        public System.Windows.Media.Brush ActiveButtonBackgroundBrush
        {
            get
            {
                return mItemStyleProperties.ActiveButtonBackgroundBrush;
            }
            set
            {
                mItemStyleProperties.ActiveButtonBackgroundBrush = value;
            }
        }

        public System.Windows.Media.Brush RollOverActiveButtonBorderBrush
        {
            get
            {
                return mItemStyleProperties.RollOverActiveButtonBorderBrush;
            }
            set
            {
                mItemStyleProperties.RollOverActiveButtonBorderBrush = value;
            }
        }

        public System.Windows.Media.Brush RollOverActiveButtonBackgroundBrush
        {
            get
            {
                return mItemStyleProperties.RollOverActiveButtonBackgroundBrush;
            }
            set
            {
                mItemStyleProperties.RollOverActiveButtonBackgroundBrush = value;
            }
        }

        /// <summary>
        /// The scrollbar brushes, including the roll-over pair further down, live in the same
        /// shared object. Every element under a styled host reads the same brushes, unless a nearer
        /// ancestor had a different style applied.
        /// </summary>
        public System.Windows.Media.Brush VerticalScrollbarThumbFillBrush
        {
            get
            {
                return mItemStyleProperties.VerticalScrollbarThumbFillBrush;
            }
            set
            {
                mItemStyleProperties.VerticalScrollbarThumbFillBrush = value;
            }
        }

        public System.Windows.Media.Brush VerticalScrollbarTrackBackgroundBrush
        {
            get
            {
                return mItemStyleProperties.VerticalScrollbarTrackBackgroundBrush;
            }
            set
            {
                mItemStyleProperties.VerticalScrollbarTrackBackgroundBrush = value;
            }
        }

        public System.Windows.Media.Brush VerticalScrollbarTrackBorderBrush
        {
            get
            {
                return mItemStyleProperties.VerticalScrollbarTrackBorderBrush;
            }
            set
            {
                mItemStyleProperties.VerticalScrollbarTrackBorderBrush = value;
            }
        }

        /// <summary>
        /// The check box accessors, like the image accessors later, change only the shared object;
        /// what an element draws depends on code reading it through GetItemStyleProperties.
        /// </summary>
        public System.Windows.Media.Brush CheckBoxBorderBrush
        {
            get
            {
                return mItemStyleProperties.CheckBoxBorderBrush;
            }
            set
            {
                mItemStyleProperties.CheckBoxBorderBrush = value;
            }
        }

        public System.Windows.Media.Brush CheckBoxBackGroundBrush
        {
            get
            {
                return mItemStyleProperties.CheckBoxBackGroundBrush;
            }
            set
            {
                mItemStyleProperties.CheckBoxBackGroundBrush = value;
            }
        }

        public System.Windows.Media.Brush CheckBoxCheckedBackGroundBrush
        {
            get
            {
                return mItemStyleProperties.CheckBoxCheckedBackGroundBrush;
            }
            set
            {
                mItemStyleProperties.CheckBoxCheckedBackGroundBrush = value;
            }
        }

        public Brush CheckBoxRollOverBorderBrush
        {
            get
            {
                return mItemStyleProperties.CheckBoxRollOverBorderBrush;
            }
            set
            {
                mItemStyleProperties.CheckBoxRollOverBorderBrush = value;
            }
        }

        public Brush CheckBoxRollOverBackgroundBrush
        {
            get
            {
                return mItemStyleProperties.CheckBoxRollOverBackgroundBrush;
            }
            set
            {
                mItemStyleProperties.CheckBoxRollOverBackgroundBrush = value;
            }
        }

        public Brush CheckBoxPressedBorderBrush
        {
            get
            {
                return mItemStyleProperties.CheckBoxPressedBorderBrush;
            }
            set
            {
                mItemStyleProperties.CheckBoxPressedBorderBrush = value;
            }
        }

        public Brush CheckBoxPressedBackgroundBrush
        {
            get
            {
                return mItemStyleProperties.CheckBoxPressedBackgroundBrush;
            }
            set
            {
                mItemStyleProperties.CheckBoxPressedBackgroundBrush = value;
            }
        }

        public System.Windows.Media.Brush VerticalScrollbarThumbRolloverGradientBrush
        {
            get
            {
                return mItemStyleProperties.VerticalScrollbarThumbRolloverGradientBrush;
            }
            set
            {
                mItemStyleProperties.VerticalScrollbarThumbRolloverGradientBrush = value; 
            }
        }

        public System.Windows.Media.Brush VerticalScrollbarThumbRolloverBorderBrush
        {
            get
            {
                return mItemStyleProperties.VerticalScrollbarThumbRolloverBorderBrush;
            }
            set
            {
                mItemStyleProperties.VerticalScrollbarThumbRolloverBorderBrush = value;
            }
        }

        /// <summary>
        /// SeparatorBrush and ListBoxSeparatorBrush are separate members of the shared object, so
        /// setting one leaves the other as it was.
        /// </summary>
        public Brush SeparatorBrush
        {
            get
            {
                return mItemStyleProperties.SeparatorBrush;
            }
            set
            {
                mItemStyleProperties.SeparatorBrush = value;
            }
        }

        public Brush ListBoxSeparatorBrush
        {
            get
            {
                return mItemStyleProperties.ListBoxSeparatorBrush;
            }
            set
            {
                mItemStyleProperties.ListBoxSeparatorBrush = value;
            }
        }

        /// <summary>
        /// ArrowBrush and ComboBoxArrowBrush are also independent; this class does not make one
        /// default to the other.
        /// </summary>
        public Brush ArrowBrush
        {
            get
            {
                return mItemStyleProperties.ArrowBrush;
            }
            set
            {
                mItemStyleProperties.ArrowBrush = value;
            }
        }

        public Brush ComboBoxArrowBrush
        {
            get
            {
                return mItemStyleProperties.ComboBoxArrowBrush;
            }
            set
            {
                mItemStyleProperties.ComboBoxArrowBrush = value;
            }
        }

        public Brush GalleryBackgroundFillBrush
        {
            get
            {
                return mItemStyleProperties.GalleryBackgroundFillBrush;
            }
            set
            {
                mItemStyleProperties.GalleryBackgroundFillBrush = value;
            }
        }

        public Brush ListHeaderBackgroundBrush
        {
            get
            {
                return mItemStyleProperties.ListHeaderBackgroundBrush;
            }
            set
            {
                mItemStyleProperties.ListHeaderBackgroundBrush = value;
            }
        }

        /// <summary>
        /// The slider accessors up to SliderBackground write into the shared object rather than
        /// onto any element.
        /// </summary>
        public Brush SliderTickBrush
        {
            get
            {
                return mItemStyleProperties.SliderTickBrush;
            }
            set
            {
                mItemStyleProperties.SliderTickBrush = value;
            }
        }

        public Brush SliderThumbBrush
        {
            get
            {
                return mItemStyleProperties.SliderThumbBrush;
            }
            set
            {
                mItemStyleProperties.SliderThumbBrush = value;
            }
        }

        public Brush SliderTrackDecreaseBackgroundBrush
        {
            get
            {
                return mItemStyleProperties.SliderTrackDecreaseBackgroundBrush;
            }
            set
            {
                mItemStyleProperties.SliderTrackDecreaseBackgroundBrush = value;
            }
        }

        public Brush SliderThumbInactiveBrush
        {
            get
            {
                return mItemStyleProperties.SliderThumbInactiveBrush;
            }
            set
            {
                mItemStyleProperties.SliderThumbInactiveBrush = value;
            }
        }

        public Brush SliderTextForegroundBrush
        {
            get
            {
                return mItemStyleProperties.SliderTextForegroundBrush;
            }
            set
            {
                mItemStyleProperties.SliderTextForegroundBrush = value;
            }
        }

        public Brush SliderTextBoxBorderBrush
        {
            get
            {
                return mItemStyleProperties.SliderTextBoxBorderBrush;
            }
            set
            {
                mItemStyleProperties.SliderTextBoxBorderBrush = value;
            }
        }

        public Brush SliderTextBoxBackgroundBrush
        {
            get
            {
                return mItemStyleProperties.SliderTextBoxBackgroundBrush;
            }
            set
            {
                mItemStyleProperties.SliderTextBoxBackgroundBrush = value;
            }
        }

        public Brush SliderBorderBrush
        {
            get
            {
                return mItemStyleProperties.SliderBorderBrush;
            }
            set
            {
                mItemStyleProperties.SliderBorderBrush = value;
            }
        }

        public Brush SliderBackground
        {
            get
            {
                return mItemStyleProperties.SliderBackground;
            }
            set
            {
                mItemStyleProperties.SliderBackground = value;
            }
        }

        /// <summary>
        /// The spinner accessors follow the same rule: reads go straight to the shared object, with
        /// no caching in this class.
        /// </summary>
        public Brush SpinnerBorderBrush
        {
            get
            {
                return mItemStyleProperties.SpinnerBorderBrush;
            }
            set
            {
                mItemStyleProperties.SpinnerBorderBrush = value;
            }
        }

        public Brush SpinnerBackgroundBrush
        {
            get
            {
                return mItemStyleProperties.SpinnerBackgroundBrush;
            }
            set
            {
                mItemStyleProperties.SpinnerBackgroundBrush = value;
            }
        }

        public Brush SpinnerButtonArrowBrush
        {
            get
            {
                return mItemStyleProperties.SpinnerButtonArrowBrush;
            }
            set
            {
                mItemStyleProperties.SpinnerButtonArrowBrush = value;
            }
        }

        /// <summary>
        /// The drop-down brushes for the combo box are stored apart from the combo box field
        /// brushes declared earlier.
        /// </summary>
        public Brush ComboBoxDropDownBorderBrush
        {
            get
            {
                return mItemStyleProperties.ComboBoxDropDownBorderBrush;
            }
            set
            {
                mItemStyleProperties.ComboBoxDropDownBorderBrush = value;
            }
        }

        public Brush ComboBoxDropDownBackgroundBrush
        {
            get
            {
                return mItemStyleProperties.ComboBoxDropDownBackgroundBrush;
            }
            set
            {
                mItemStyleProperties.ComboBoxDropDownBackgroundBrush = value;
            }
        }

        public Brush ResizeControlBorderBrush
        {
            get
            {
                return mItemStyleProperties.ResizeControlBorderBrush;
            }
            set
            {
                mItemStyleProperties.ResizeControlBorderBrush = value;
            }
        }

        public Brush ResizeControlBackgroundBrush
        {
            get
            {
                return mItemStyleProperties.ResizeControlBackgroundBrush;
            }
            set
            {
                mItemStyleProperties.ResizeControlBackgroundBrush = value;
            }
        }

        /// <summary>
        /// The menu item list box accessors come as a normal pair and a roll-over pair, each
        /// forwarded unchanged.
        /// </summary>
        public Brush MenuItemListBoxBorderBrush
        {
            get
            {
                return mItemStyleProperties.MenuItemListBoxBorderBrush;
            }
            set
            {
                mItemStyleProperties.MenuItemListBoxBorderBrush = value;
            }
        }

        public Brush MenuItemListBoxBackgroundBrush
        {
            get
            {
                return mItemStyleProperties.MenuItemListBoxBackgroundBrush;
            }
            set
            {
                mItemStyleProperties.MenuItemListBoxBackgroundBrush = value;
            }
        }

        public Brush MenuItemListBoxRollOverBorderBrush
        {
            get
            {
                return mItemStyleProperties.MenuItemListBoxRollOverBorderBrush;
            }
            set
            {
                mItemStyleProperties.MenuItemListBoxRollOverBorderBrush = value;
            }
        }

        public Brush MenuItemListBoxRollOverBackgroundBrush
        {
            get
            {
                return mItemStyleProperties.MenuItemListBoxRollOverBackgroundBrush;
            }
            set
            {
                mItemStyleProperties.MenuItemListBoxRollOverBackgroundBrush = value;
            }
        }

        public System.Windows.Media.Brush GalleryOutermostBorderBrush
        {
            get
            {
                return mItemStyleProperties.GalleryOutermostBorderBrush;
            }
            set
            {
                mItemStyleProperties.GalleryOutermostBorderBrush = value;
            }
        }

        /// <summary>
        /// Drop-down list box brushes are separate from the menu item list box ones above.
        /// </summary>
        public Brush DropDownListBoxBorderBrush
        {
            get
            {
                return mItemStyleProperties.DropDownListBoxBorderBrush;
            }
            set
            {
                mItemStyleProperties.DropDownListBoxBorderBrush = value;
            }
        }

        public Brush DropDownListBoxBackgroundBrush
        {
            get
            {
                return mItemStyleProperties.DropDownListBoxBackgroundBrush;
            }
            set
            {
                mItemStyleProperties.DropDownListBoxBackgroundBrush = value;
            }
        }

        /// <summary>
        /// The text box accessors keep DisabledTextBoxBackground as its own member, so disabled
        /// rendering is not derived from TextBoxBackground in this class.
        /// </summary>
        public System.Windows.Media.Brush TextBoxForeground
        {
            get
            {
                return mItemStyleProperties.TextBoxForeground;
            }
            set
            {
                mItemStyleProperties.TextBoxForeground = value;
            }
        }

        public System.Windows.Media.Brush TextBoxBackground
        {
            get
            {
                return mItemStyleProperties.TextBoxBackground;
            }
            set
            {
                mItemStyleProperties.TextBoxBackground = value;
            }
        }

        public System.Windows.Media.Brush DisabledTextBoxBackground
        {
            get
            {
                return mItemStyleProperties.DisabledTextBoxBackground;
            }
            set
            {
                mItemStyleProperties.DisabledTextBoxBackground = value;
            }
        }

        public System.Windows.Media.Brush TextBoxBorderBrush
        {
            get
            {
                return mItemStyleProperties.TextBoxBorderBrush;
            }
            set
            {
                mItemStyleProperties.TextBoxBorderBrush = value;
            }
        }

        public System.Windows.Media.Brush TextBoxRollOverBorderBrush
        {
            get
            {
                return mItemStyleProperties.TextBoxRollOverBorderBrush;
            }
            set
            {
                mItemStyleProperties.TextBoxRollOverBorderBrush = value;
            }
        }

        /// <summary>
        /// The image accessors forward ImageSource values the same way the brush accessors forward
        /// brushes.
        /// </summary>
        public ImageSource CheckBoxCheckedImage
        {
            get
            {
                return mItemStyleProperties.CheckBoxCheckedImage;
            }
            set
            {
                mItemStyleProperties.CheckBoxCheckedImage = value;
            }
        }

        public ImageSource CheckBoxIndeterminateImage
        {
            get
            {
                return mItemStyleProperties.CheckBoxIndeterminateImage;
            }
            set
            {
                mItemStyleProperties.CheckBoxIndeterminateImage = value;
            }
        }

        /// <summary>
        /// Replaces the whole shared object in one step, after which every pass-through accessor
        /// reads and writes the new instance. Elements that already got the old instance through
        /// Apply keep it until Apply runs again. Setting null makes the pass-through accessors
        /// throw NullReferenceException and makes Apply store null, which GetItemStyleProperties
        /// later turns into ItemStyleProperties.Default.
        /// </summary>
        public ItemStyleProperties ItemStyleProperties
        {
            get
            {
                return mItemStyleProperties;
            }
            set
            {
                mItemStyleProperties = value;
            }
        }

        /// <summary>
        /// The list box accessors sit after ItemStyleProperties but forward to the same current
        /// object as the earlier ones.
        /// </summary>
        public System.Windows.Media.Brush ListBoxRollOverBackgroundBrush
        {
            get
            {
                return mItemStyleProperties.ListBoxRollOverBackgroundBrush;
            }
            set
            {
                mItemStyleProperties.ListBoxRollOverBackgroundBrush = value;
            }
        }

        public System.Windows.Media.Brush ListBoxRollOverBorderBrush
        {
            get
            {
                return mItemStyleProperties.ListBoxRollOverBorderBrush;
            }
            set
            {
                mItemStyleProperties.ListBoxRollOverBorderBrush = value;
            }
        }

        public System.Windows.Media.Brush ListBoxSelectBackgroundBrush
        {
            get
            {
                return mItemStyleProperties.ListBoxSelectBackgroundBrush;
            }
            set
            {
                mItemStyleProperties.ListBoxSelectBackgroundBrush = value;
            }
        }

        public System.Windows.Media.Brush ListBoxSelectBorderBrush
        {
            get
            {
                return mItemStyleProperties.ListBoxSelectBorderBrush;
            }
            set
            {
                mItemStyleProperties.ListBoxSelectBorderBrush = value;
            }
        }

        public System.Windows.Media.Brush ToolBarStyleButtonListBoxBackground
        {
            get
            {
                return mItemStyleProperties.ToolBarStyleButtonListBoxBackground;
            }
            set
            {
                mItemStyleProperties.ToolBarStyleButtonListBoxBackground = value;
            }
        }

        public System.Windows.Media.Brush ToolBarStyleMenuTextBlockBackground
        {
            get
            {
                return mItemStyleProperties.ToolBarStyleMenuTextBlockBackground;
            }
            set
            {
                mItemStyleProperties.ToolBarStyleMenuTextBlockBackground = value;
            }
        }

        /// <summary>
        /// The context menu accessors keep enabled and disabled items apart; the disabled brushes
        /// are their own members, not derived from the enabled ones.
        /// </summary>
        public System.Windows.Media.Brush ContextMenuItemRollOverBackground
        {
            get
            {
                return mItemStyleProperties.ContextMenuItemRollOverBackground;
            }
            set
            {
                mItemStyleProperties.ContextMenuItemRollOverBackground = value;
            }
        }

        public System.Windows.Media.Brush ContextMenuItemRollOverBorder
        {
            get
            {
                return mItemStyleProperties.ContextMenuItemRollOverBorder;
            }
            set
            {
                mItemStyleProperties.ContextMenuItemRollOverBorder = value;
            }
        }

        public System.Windows.Media.Brush ContextMenuDisabledItemRollOverBackground
        {
            get
            {
                return mItemStyleProperties.ContextMenuDisabledItemRollOverBackground;
            }
            set
            {
                mItemStyleProperties.ContextMenuDisabledItemRollOverBackground = value;
            }
        }

        public System.Windows.Media.Brush ContextMenuDisabledItemRollOverBorder
        {
            get
            {
                return mItemStyleProperties.ContextMenuDisabledItemRollOverBorder;
            }
            set
            {
                mItemStyleProperties.ContextMenuDisabledItemRollOverBorder = value;
            }
        }

        public System.Windows.Media.Brush ContextMenuItemGlyphFill
        {
            get
            {
                return mItemStyleProperties.ContextMenuItemGlyphFill;
            }
            set
            {
                mItemStyleProperties.ContextMenuItemGlyphFill = value;
            }
        }

        public System.Windows.Media.Brush ContextMenuDisabledItemGlyphFill
        {
            get
            {
                return mItemStyleProperties.ContextMenuDisabledItemGlyphFill;
            }
            set
            {
                mItemStyleProperties.ContextMenuDisabledItemGlyphFill = value;
            }
        }

        public System.Windows.Media.Brush ContextMenuItemGlyphPanelBackground
        {
            get
            {
                return mItemStyleProperties.ContextMenuItemGlyphPanelBackground;
            }
            set
            {
                mItemStyleProperties.ContextMenuItemGlyphPanelBackground = value;
            }
        }

        public System.Windows.Media.Brush ContextMenuItemGlyphPanelBorder
        {
            get
            {
                return mItemStyleProperties.ContextMenuItemGlyphPanelBorder;
            }
            set
            {
                mItemStyleProperties.ContextMenuItemGlyphPanelBorder = value;
            }
        }

        /// <summary>
        /// The last pass-through is an ImageSource. The static helpers that move values between
        /// instances and elements follow it.
        /// </summary>
        public System.Windows.Media.ImageSource ToolBarStyleButtonListCheckedItemImage
        {
            get
            {
                return mItemStyleProperties.ToolBarStyleButtonListCheckedItemImage;
            }
            set
            {
                mItemStyleProperties.ToolBarStyleButtonListCheckedItemImage = value;
            }
        }


        /// <summary>
        /// Looks up an instance by resource key and applies it. The lookup result is cast directly:
        /// a resource of another type throws InvalidCastException, and a null result passes the
        /// cast and then throws NullReferenceException at the Apply call.
        /// </summary>
        internal static void Apply(System.Windows.FrameworkElement elem, String resKey)
        {
            RibbonItemStyle style = (RibbonItemStyle)RibbonUtil.GetGenericResourceStrict(resKey);
            // Calls the instance overload, so the element receives the looked-up instance's
            // ItemStyleProperties object by reference; elements styled from the same returned
            // instance share it.
            style.Apply(elem);
        }

        /// <summary>
        /// Undoes Apply by removing the seven local values it writes, so each property falls back
        /// to a value inherited from an ancestor or to its registered default. IsPreviewingProperty
        /// is left out because Apply never sets it. Clearing a property that has no local value
        /// does nothing, so calling Clear twice has no further effect.
        /// </summary>
        internal static void Clear(System.Windows.FrameworkElement elem)
        {
            // Each ClearValue on a layout property can invalidate layout on the element and its
            // parent. WPF runs layout later as a batch, so these seven calls do not cause seven
            // separate layout passes.
            elem.ClearValue(RibbonItemStyle.IsItemTextVisibleProperty);
            elem.ClearValue(RibbonItemStyle.CollapsedSizeProperty);
            elem.ClearValue(RibbonItemStyle.IsCollapsedProperty);
            elem.ClearValue(RibbonItemStyle.ItemSizeProperty);
            elem.ClearValue(RibbonItemStyle.ItemOrientationProperty);
            elem.ClearValue(RibbonItemStyle.HostControlProperty);
            // After this, GetItemStyleProperties on the element returns an ancestor's object, or
            // ItemStyleProperties.Default when no ancestor has one.
            elem.ClearValue(RibbonItemStyle.ItemStylePropertiesProperty);
        }

        /// <summary>
        /// Unboxes the effective value, which may be local, inherited or the null default; elem
        /// must not be null.
        /// </summary>
        internal static System.Nullable<System.Boolean> GetIsItemTextVisible(System.Windows.FrameworkElement elem)
        {
            return (System.Nullable<System.Boolean>)elem.GetValue(RibbonItemStyle.IsItemTextVisibleProperty);
        }

        /// <summary>
        /// Writes a local value, which outranks anything inherited. Passing null still counts as a
        /// local value and hides an ancestor's setting until ClearIsItemTextVisible removes it.
        /// </summary>
        internal static void SetIsItemTextVisible(System.Windows.FrameworkElement elem, System.Nullable<System.Boolean> value)
        {
            elem.SetValue(RibbonItemStyle.IsItemTextVisibleProperty, value);
        }

        /// <summary>
        /// Removes only the local value. Afterwards GetIsItemTextVisible reports what the nearest
        /// ancestor set, or null.
        /// </summary>
        internal static void ClearIsItemTextVisible(System.Windows.FrameworkElement elem)
        {
            elem.ClearValue(RibbonItemStyle.IsItemTextVisibleProperty);
        }

        /// <summary>
        /// Example: if Apply ran on a group with mnCollapsedSize set and the item inside it has no
        /// local value, this returns the group's value through inheritance.
        /// </summary>
        internal static System.Nullable<RibbonItemSize> GetCollapsedSize(System.Windows.FrameworkElement elem)
        {
            return (System.Nullable<RibbonItemSize>)elem.GetValue(RibbonItemStyle.CollapsedSizeProperty);
        }

        /// <summary>
        /// Setting it on one element invalidates that element's layout and its parent's, and
        /// reaches descendants that lack a local value.
        /// </summary>
        internal static void SetCollapsedSize(System.Windows.FrameworkElement elem, System.Nullable<RibbonItemSize> value)
        {
            elem.SetValue(RibbonItemStyle.CollapsedSizeProperty, value);
        }

        internal static void ClearCollapsedSize(System.Windows.FrameworkElement elem)
        {
            elem.ClearValue(RibbonItemStyle.CollapsedSizeProperty);
        }

        /// <summary>
        /// Returns null when neither the element nor any ancestor holds a value, because the
        /// registered default is null.
        /// </summary>
        internal static System.Nullable<RibbonItemSize> GetItemSize(System.Windows.FrameworkElement elem)
        {
            return (System.Nullable<RibbonItemSize>)elem.GetValue(RibbonItemStyle.ItemSizeProperty);
        }

        internal static void SetItemSize(System.Windows.FrameworkElement elem, System.Nullable<RibbonItemSize> value)
        {
            elem.SetValue(RibbonItemStyle.ItemSizeProperty, value);
        }

        internal static void ClearItemSize(System.Windows.FrameworkElement elem)
        {
            elem.ClearValue(RibbonItemStyle.ItemSizeProperty);
        }

        /// <summary>
        /// The cast works for a boxed Orientation and for null, since the property's type is
        /// nullable Orientation.
        /// </summary>
        internal static System.Nullable<System.Windows.Controls.Orientation> GetItemOrientation(System.Windows.FrameworkElement elem)
        {
            return (System.Nullable<System.Windows.Controls.Orientation>)elem.GetValue(RibbonItemStyle.ItemOrientationProperty);
        }

        internal static void SetItemOrientation(System.Windows.FrameworkElement elem, System.Nullable<System.Windows.Controls.Orientation> value)
        {
            elem.SetValue(RibbonItemStyle.ItemOrientationProperty, value);
        }

        internal static void ClearItemOrientation(System.Windows.FrameworkElement elem)
        {
            elem.ClearValue(RibbonItemStyle.ItemOrientationProperty);
        }

        /// <summary>
        /// Unboxing straight to bool works here because IsCollapsedProperty has a non-null default
        /// of false and only accepts bool values.
        /// </summary>
        internal static System.Boolean GetIsCollapsed(System.Windows.FrameworkElement elem)
        {
            return (System.Boolean)elem.GetValue(RibbonItemStyle.IsCollapsedProperty);
        }

        internal static void SetIsCollapsed(System.Windows.FrameworkElement elem, System.Boolean value)
        {
            elem.SetValue(RibbonItemStyle.IsCollapsedProperty, value);
        }

        /// <summary>
        /// After clearing, the element again follows its ancestors, or false when none set a value.
        /// </summary>
        internal static void ClearIsCollapsed(System.Windows.FrameworkElement elem)
        {
            elem.ClearValue(RibbonItemStyle.IsCollapsedProperty);
        }

        /// <summary>
        /// Reads only the element's own value or the default, since IsPreviewingProperty does not
        /// inherit. A child of a previewing element reports false unless it was set itself.
        /// </summary>
        internal static System.Boolean GetIsPreviewing(System.Windows.FrameworkElement elem)
        {
            return (System.Boolean)elem.GetValue(RibbonItemStyle.IsPreviewingProperty);
        }

        /// <summary>
        /// The metadata invalidates only this element's measure, not its parent's or its
        /// children's.
        /// </summary>
        internal static void SetIsPreviewing(System.Windows.FrameworkElement elem, System.Boolean value)
        {
            elem.SetValue(RibbonItemStyle.IsPreviewingProperty, value);
        }

        /// <summary>
        /// Unlike the other getters, this one accepts a null element and never returns null. Trace:
        /// a null element gives null, and so Default; an element whose ancestor had Apply run gives
        /// that ancestor's shared object; an element with nothing supplied reads the null default,
        /// and so also gets Default.
        /// </summary>
        internal static ItemStyleProperties GetItemStyleProperties(FrameworkElement element)
        {
            // The null-conditional call leaves style null when element is null, and GetValue
            // yields null when no ancestor supplied an object.
            var style = element?.GetValue(ItemStylePropertiesProperty) as ItemStyleProperties;
            // Returning Default in place of a missing object lets callers read brushes without
            // checking for null.
            return (style ?? ItemStyleProperties.Default);
        }

        /// <summary>
        /// Returns the value from the nearest element that holds a local HostControl, counting elem
        /// itself; after Apply, that is the element Apply ran on. Returns null when no such element
        /// exists.
        /// </summary>
        internal static System.Windows.FrameworkElement GetHostControl(System.Windows.FrameworkElement elem)
        {
            return (System.Windows.FrameworkElement)elem.GetValue(RibbonItemStyle.HostControlProperty);
        }

        /// <summary>
        /// Lets callers mark a host without applying a style. Descendants inherit it, and Clear
        /// removes it together with the style values.
        /// </summary>
        internal static void SetHostControl(System.Windows.FrameworkElement elem, System.Windows.FrameworkElement value)
        {
            elem.SetValue(RibbonItemStyle.HostControlProperty, value);
        }

        /// <summary>
        /// Writes all seven values as local values on elem in one pass, overriding anything
        /// inherited. The five layout values are copied as they are now, so later changes to this
        /// instance's fields need another Apply, while the ItemStyleProperties object stays shared
        /// by reference. Every call sets all seven, nulls included, so a partly configured style
        /// still overwrites values it never set.
        /// </summary>
        public void Apply(System.Windows.FrameworkElement elem)
        {
            // A null field is written as a local null rather than skipped, so the element stops
            // inheriting an ancestor's IsItemTextVisible.
            elem.SetValue(RibbonItemStyle.IsItemTextVisibleProperty, this.mbIsItemTextVisible);
            elem.SetValue(RibbonItemStyle.CollapsedSizeProperty, this.mnCollapsedSize);
            // IsCollapsed is written even when it is the default false, which overrides a true
            // inherited from an ancestor.
            elem.SetValue(RibbonItemStyle.IsCollapsedProperty, this.mbIsCollapsed);
            elem.SetValue(RibbonItemStyle.ItemSizeProperty, this.mnItemSize);
            elem.SetValue(RibbonItemStyle.ItemOrientationProperty, this.mnItemOrientation);
            // The element becomes its own host, and through inheritance the host of every
            // descendant that has no nearer element holding a local HostControl.
            elem.SetValue(RibbonItemStyle.HostControlProperty, elem);
            // Passes the instance's object by reference. If ItemStyleProperties was set to null,
            // null is stored and readers fall back to ItemStyleProperties.Default.
            elem.SetValue(RibbonItemStyle.ItemStylePropertiesProperty, mItemStyleProperties);
        }
    }
}
