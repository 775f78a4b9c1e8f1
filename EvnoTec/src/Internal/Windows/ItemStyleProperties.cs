/*
 * Holds a flat set of WPF brushes, image sources, a nullable gallery mode and one width flag, and
 * announces each replacement through INotifyPropertyChanged so listeners such as WPF data bindings
 * can refresh. Each value sits in a private field that starts as null or false. Its public getter
 * returns that field. Its setter compares the incoming value with ==, stores it only when it
 * differs, and then calls NotifyPropertyChanged with the property's name. Because that call always
 * follows the store, a handler that reads the property back sees the new value. The internal
 * static Default exposes one shared instance.
 */
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using EvnoTec.Windows;

namespace EvnoTec.Internal.Windows
{
    /// <summary>
    /// Property bag with no constructor logic; an instance is usable at once, with every getter
    /// returning null or false until a setter runs.
    /// </summary>
    public class ItemStyleProperties : INotifyPropertyChanged
    {
        /// <summary>
        /// Nullable, so the starting null stands apart from every real GalleryDisplayMode member
        /// rather than defaulting to the enum's zero value.
        /// </summary>
        private GalleryDisplayMode? mnGalleryDisplayMode = null;
        /// <summary>
        /// Starts false; only the UseMinWidthAsStartingWidth setter writes it.
        /// </summary>
        private bool mbUseMinWidthAsStartingWidth = false;
        /// <summary>
        /// This field and the brush and image fields below all start null, so a consumer reading
        /// them before assignment gets null, not a fallback brush.
        /// </summary>
        private System.Windows.Media.Brush mCheckBoxCheckedBackGroundBrush = null;
        private System.Windows.Media.Brush mRibbonTextBoxPromptForeground = null;
        private System.Windows.Media.Brush mTextForeground = null;
        private System.Windows.Media.Brush mDisabledTextForeground = null;
        private System.Windows.Media.Brush mLoginTextForeground = null;
        private System.Windows.Media.Brush mQatTextForeground = null;
        private System.Windows.Media.Brush mStandardButtonBorderBrush = null;
        private System.Windows.Media.Brush mStandardButtonWithTextBorderBrush = null;
        private System.Windows.Media.Brush mStandardButtonBackground = null;
        private System.Windows.Media.Brush mLargeButtonBorderBrush = null;
        /// <summary>
        /// ComboBox fields come in background/border pairs per state (normal, roll-over, select,
        /// button roll-over, button pressed); each pair is set and notified independently, so one
        /// of a pair can stay null while the other is set.
        /// </summary>
        private System.Windows.Media.Brush mComboBoxBackgroundBrush = null;
        private System.Windows.Media.Brush mComboBoxBorderBrush = null;
        private System.Windows.Media.Brush mComboBoxRollOverBackgroundBrush = null;
        private System.Windows.Media.Brush mComboBoxRollOverBorderBrush = null;
        private System.Windows.Media.Brush mComboBoxSelectBackgroundBrush = null;
        private System.Windows.Media.Brush mComboBoxSelectBorderBrush = null;
        private System.Windows.Media.Brush mComboBoxButtonRollOverBackgroundBrush = null;
        private System.Windows.Media.Brush mComboBoxButtonRollOverBorderBrush = null;
        private System.Windows.Media.Brush mComboBoxButtonPressedBackgroundBrush = null;
        private System.Windows.Media.Brush mComboBoxButtonPressedBorderBrush = null;
        /// <summary>
        /// Toggle-button fields cover pressed, roll-over, checked and indeterminate states and
        /// their combinations; nothing here links them, so setting a checked brush does not fill
        /// the pressed or roll-over variants.
        /// </summary>
        private System.Windows.Media.Brush mToggleButtonPressedBackgroundBrush = null;
        private System.Windows.Media.Brush mToggleButtonPressedBorderBrush = null;
        private System.Windows.Media.Brush mToggleButtonRollOverBackgroundBrush = null;
        private System.Windows.Media.Brush mToggleButtonRollOverBorderBrush = null;
        private System.Windows.Media.Brush mToggleButtonCheckedBackgroundBrush = null;
        private System.Windows.Media.Brush mToggleButtonCheckedBorderBrush = null;
        private System.Windows.Media.Brush mToggleButtonCheckedPressedBackgroundBrush = null;
        private System.Windows.Media.Brush mToggleButtonCheckedPressedBorderBrush = null;
        private System.Windows.Media.Brush mToggleButtonCheckedRollOverBackgroundBrush = null;
        private System.Windows.Media.Brush mToggleButtonCheckedRollOverBorderBrush = null;
        private System.Windows.Media.Brush mToggleButtonIndeterminateBackgroundBrush = null;
        private System.Windows.Media.Brush mToggleButtonIndeterminateBorderBrush = null;
        private System.Windows.Media.Brush mToggleButtonIndeterminatePressedBackgroundBrush = null;
        private System.Windows.Media.Brush mToggleButtonIndeterminatePressedBorderBrush = null;
        private System.Windows.Media.Brush mToggleButtonIndeterminateRollOverBackgroundBrush = null;
        private System.Windows.Media.Brush mToggleButtonIndeterminateRollOverBorderBrush = null;
        private System.Windows.Media.Brush mToggleButtonIndeterminateMiddleBorderBrush = null;
        private System.Windows.Media.Brush mToggleButtonIndeterminateInnerBorderBrush = null;
        /// <summary>
        /// Plain button state brushes; like the others they are independent fields with no shared
        /// default.
        /// </summary>
        private System.Windows.Media.Brush mPressedButtonBorderBrush = null;
        private System.Windows.Media.Brush mPressedButtonBackgroundBrush = null;
        private System.Windows.Media.Brush mRollOverButtonBorderBrush = null;
        private System.Windows.Media.Brush mRollOverButtonBackgroundBrush = null;
        private System.Windows.Media.Brush mRollOverListButtonBackgroundBrush = null;
        private System.Windows.Media.Brush mActiveButtonBorderBrush = null;
        private System.Windows.Media.Brush mActiveButtonBackgroundBrush = null;
        private System.Windows.Media.Brush mRollOverActiveButtonBorderBrush = null;
        private System.Windows.Media.Brush mRollOverActiveButtonBackgroundBrush = null;
        /// <summary>
        /// Scrollbar fields are split between the thumb and the track, with two more thumb
        /// roll-over fields declared further down among the check-box ones.
        /// </summary>
        private System.Windows.Media.Brush mVerticalScrollbarThumbFillBrush = null;
        private System.Windows.Media.Brush mVerticalScrollbarTrackBackgroundBrush = null;
        private System.Windows.Media.Brush mVerticalScrollbarTrackBorderBrush = null;
        /// <summary>
        /// CheckBox brushes pair border and background per state; mCheckBoxCheckedBackGroundBrush
        /// sits at the top of the field list but behaves the same as these.
        /// </summary>
        private System.Windows.Media.Brush mCheckBoxBorderBrush = null;
        private System.Windows.Media.Brush mCheckBoxBackGroundBrush = null;
        private System.Windows.Media.Brush mCheckBoxRollOverBorderBrush = null;
        private System.Windows.Media.Brush mCheckBoxRollOverBackgroundBrush = null;
        private System.Windows.Media.Brush mCheckBoxPressedBorderBrush = null;
        private System.Windows.Media.Brush mCheckBoxPressedBackgroundBrush = null;
        private System.Windows.Media.Brush mVerticalScrollbarThumbRolloverGradientBrush = null;
        private System.Windows.Media.Brush mVerticalScrollbarThumbRolloverBorderBrush = null;
        /// <summary>
        /// Separator and arrow brushes are shared-looking names, but each is still a single field
        /// read by its own property only.
        /// </summary>
        private System.Windows.Media.Brush mSeparatorBrush = null;
        private System.Windows.Media.Brush mListBoxSeparatorBrush = null;
        private System.Windows.Media.Brush mArrowBrush = null;
        private System.Windows.Media.Brush mComboBoxArrowBrush = null;
        private System.Windows.Media.Brush mGalleryBackgroundFillBrush = null;
        private System.Windows.Media.Brush mListHeaderBackgroundBrush = null;
        /// <summary>
        /// Slider fields hold tick, thumb, track, text, text-box and frame brushes; the inactive
        /// thumb brush is a separate field, not derived from the active one.
        /// </summary>
        private System.Windows.Media.Brush mSliderTickBrush = null;
        private System.Windows.Media.Brush mSliderThumbBrush = null;
        private System.Windows.Media.Brush mSliderTrackDecreaseBackgroundBrush = null;
        private System.Windows.Media.Brush mSliderThumbInactiveBrush = null;
        private System.Windows.Media.Brush mSliderTextForegroundBrush = null;
        private System.Windows.Media.Brush mSliderTextBoxBorderBrush = null;
        private System.Windows.Media.Brush mSliderTextBoxBackgroundBrush = null;
        private System.Windows.Media.Brush mSliderBorderBrush = null;
        private System.Windows.Media.Brush mSliderBackground = null;
        /// <summary>
        /// Spinner fields; the arrow brush is distinct from ArrowBrush and ComboBoxArrowBrush and
        /// is never copied from them.
        /// </summary>
        private System.Windows.Media.Brush mSpinnerBorderBrush = null;
        private System.Windows.Media.Brush mSpinnerBackgroundBrush = null;
        private System.Windows.Media.Brush mSpinnerButtonArrowBrush = null;
        /// <summary>
        /// Drop-down frame brushes for the combo box, kept apart from the combo box body brushes
        /// declared earlier.
        /// </summary>
        private System.Windows.Media.Brush mComboBoxDropDownBorderBrush = null;
        private System.Windows.Media.Brush mComboBoxDropDownBackgroundBrush = null;
        private System.Windows.Media.Brush mResizeControlBorderBrush = null;
        private System.Windows.Media.Brush mResizeControlBackgroundBrush = null;
        private System.Windows.Media.Brush mMenuItemListBoxBorderBrush = null;
        private System.Windows.Media.Brush mMenuItemListBoxBackgroundBrush = null;
        private System.Windows.Media.Brush mMenuItemListBoxRollOverBorderBrush = null;
        private System.Windows.Media.Brush mMenuItemListBoxRollOverBackgroundBrush = null;
        private System.Windows.Media.Brush mGalleryOutermostBorderBrush = null;
        private System.Windows.Media.Brush mDropDownListBoxBorderBrush = null;
        private System.Windows.Media.Brush mDropDownListBoxBackgroundBrush = null;
        /// <summary>
        /// Text box fields; DisabledTextBoxBackground is its own field, so disabling a text box
        /// does not reuse TextBoxBackground unless a caller assigns the same object to both.
        /// </summary>
        private System.Windows.Media.Brush mTextBoxForeground = null;
        private System.Windows.Media.Brush mTextBoxBackground = null;
        private System.Windows.Media.Brush mDisabledTextBoxBackground = null;
        private System.Windows.Media.Brush mTextBoxBorderBrush = null;
        private System.Windows.Media.Brush mTextBoxRollOverBorderBrush = null;
        /// <summary>
        /// These two fields and mToolBarStyleButtonListCheckedItemImage hold ImageSource rather
        /// than Brush, but their setters follow the same compare, store, notify sequence.
        /// </summary>
        private System.Windows.Media.ImageSource mCheckBoxCheckedImage = null;
        private System.Windows.Media.ImageSource mCheckBoxIndeterminateImage = null;
        /// <summary>
        /// ListBox roll-over and select pairs, separate from the MenuItemListBox and
        /// DropDownListBox fields.
        /// </summary>
        private System.Windows.Media.Brush mListBoxRollOverBackgroundBrush = null;
        private System.Windows.Media.Brush mListBoxRollOverBorderBrush = null;
        private System.Windows.Media.Brush mListBoxSelectBackgroundBrush = null;
        private System.Windows.Media.Brush mListBoxSelectBorderBrush = null;
        private System.Windows.Media.Brush mToolBarStyleButtonListBoxBackground = null;
        private System.Windows.Media.Brush mToolBarStyleMenuTextBlockBackground = null;
        private System.Windows.Media.ImageSource mToolBarStyleButtonListCheckedItemImage = null;
        /// <summary>
        /// Context menu fields distinguish enabled and disabled items and split the glyph into
        /// fill, panel background and panel border.
        /// </summary>
        private System.Windows.Media.Brush mContextMenuItemRollOverBackground = null;
        private System.Windows.Media.Brush mContextMenuItemRollOverBorder = null;
        private System.Windows.Media.Brush mContextMenuDisabledItemRollOverBackground = null;
        private System.Windows.Media.Brush mContextMenuDisabledItemRollOverBorder = null;
        private System.Windows.Media.Brush mContextMenuItemGlyphFill = null;
        private System.Windows.Media.Brush mContextMenuDisabledItemGlyphFill = null;
        private System.Windows.Media.Brush mContextMenuItemGlyphPanelBackground = null;
        private System.Windows.Media.Brush mContextMenuItemGlyphPanelBorder = null;

        /// <summary>
        /// Returns mnGalleryDisplayMode as is; a null result means no mode has been assigned on
        /// this instance.
        /// </summary>
        public GalleryDisplayMode? GalleryDisplayMode
        {
            get
            {
                return mnGalleryDisplayMode;
            }
            set
            {
                // Lifted == on the nullable enum: null against null is equal and returns early,
                // while null against any member, or one member against another, counts as a change
                // and falls through to the store and the event.
                if (mnGalleryDisplayMode == value)
                {
                    return;
                }
                mnGalleryDisplayMode = value;
                // Raised after the field is written, so a handler that reads GalleryDisplayMode
                // during the event gets the new value.
                NotifyPropertyChanged("GalleryDisplayMode");
            }
        }

        /// <summary>
        /// Plain bool wrapper around mbUseMinWidthAsStartingWidth.
        /// </summary>
        public bool UseMinWidthAsStartingWidth
        {
            get
            {
                return mbUseMinWidthAsStartingWidth;
            }
            set
            {
                // Setting false while the field is still at its starting false returns here and
                // raises nothing; the first true raises one event.
                if (mbUseMinWidthAsStartingWidth == value)
                {
                    return;
                }
                mbUseMinWidthAsStartingWidth = value;
                NotifyPropertyChanged("UseMinWidthAsStartingWidth");
            }
        }

        /// <summary>
        /// Brush has no == overload, so this and every brush setter compare references: assigning
        /// two separate SolidColorBrush objects of the same color raises PropertyChanged twice,
        /// while assigning the same object again raises nothing.
        /// </summary>
        public Brush RibbonTextBoxPromptForeground
        {
            get
            {
                return mRibbonTextBoxPromptForeground;
            }
            set
            {
                if (mRibbonTextBoxPromptForeground == value)
                {
                    return;
                }
                mRibbonTextBoxPromptForeground = value;
                // The string must spell the property name exactly; listeners that filter
                // PropertyChanged by name would miss the change if it differed.
                NotifyPropertyChanged("RibbonTextBoxPromptForeground");
            }
        }

        /// <summary>
        /// Assigning null over a non-null brush counts as a change and notifies; assigning null
        /// while already null returns early.
        /// </summary>
        public Brush TextForeground
        {
            get
            {
                return mTextForeground;
            }
            set
            {
                if (mTextForeground == value)
                {
                    return;
                }
                mTextForeground = value;
                NotifyPropertyChanged("TextForeground");
            }
        }

        /// <summary>
        /// Independent of TextForeground; nothing here switches between the two, so choosing one
        /// for disabled text is left to the reader of these properties.
        /// </summary>
        public Brush DisabledTextForeground
        {
            get
            {
                return mDisabledTextForeground;
            }
            set
            {
                if (mDisabledTextForeground == value)
                {
                    return;
                }
                mDisabledTextForeground = value;
                NotifyPropertyChanged("DisabledTextForeground");
            }
        }

        /// <summary>
        /// Same compare, store, notify sequence; the stored brush object is the one passed in, and
        /// later edits to an unfrozen brush reach readers without any PropertyChanged from this
        /// class.
        /// </summary>
        public Brush LoginTextForeground
        {
            get
            {
                return mLoginTextForeground;
            }
            set
            {
                if (mLoginTextForeground == value)
                {
                    return;
                }
                mLoginTextForeground = value;
                NotifyPropertyChanged("LoginTextForeground");
            }
        }

        /// <summary>
        /// Wraps mQatTextForeground.
        /// </summary>
        public Brush QatTextForeground
        {
            get
            {
                return mQatTextForeground;
            }
            set
            {
                // Reads through the getter, which returns mQatTextForeground unchanged, so this
                // compares the same stored reference that the other setters compare through their
                // fields.
                if (QatTextForeground == value)
                {
                    return;
                }
                mQatTextForeground = value;
                // Notification follows the store here too, so the getter already returns the new
                // brush when handlers run.
                NotifyPropertyChanged("QatTextForeground");
            }
        }

        /// <summary>
        /// Border brush for the plain standard button, separate from the with-text variant below.
        /// </summary>
        public Brush StandardButtonBorderBrush
        {
            get
            {
                return mStandardButtonBorderBrush;
            }
            set
            {
                if (mStandardButtonBorderBrush == value)
                {
                    return;
                }
                mStandardButtonBorderBrush = value;
                NotifyPropertyChanged("StandardButtonBorderBrush");
            }
        }

        /// <summary>
        /// Distinct field from StandardButtonBorderBrush; assigning one leaves the other as it was,
        /// null by default.
        /// </summary>
        public Brush StandardButtonWithTextBorderBrush
        {
            get
            {
                return mStandardButtonWithTextBorderBrush;
            }
            set
            {
                if (mStandardButtonWithTextBorderBrush == value)
                {
                    return;
                }
                mStandardButtonWithTextBorderBrush = value;
                NotifyPropertyChanged("StandardButtonWithTextBorderBrush");
            }
        }

        /// <summary>
        /// Wraps mStandardButtonBackground; unlike its neighbours the name has no Brush suffix, but
        /// the type and behaviour are the same.
        /// </summary>
        public Brush StandardButtonBackground
        {
            get
            {
                return mStandardButtonBackground;
            }
            set
            {
                if (mStandardButtonBackground == value)
                {
                    return;
                }
                mStandardButtonBackground = value;
                NotifyPropertyChanged("StandardButtonBackground");
            }
        }

        /// <summary>
        /// Single border field for large buttons; there is no matching large-button background
        /// property in this class.
        /// </summary>
        public Brush LargeButtonBorderBrush
        {
            get
            {
                return mLargeButtonBorderBrush;
            }
            set
            {
                if (mLargeButtonBorderBrush == value)
                {
                    return;
                }
                mLargeButtonBorderBrush = value;
                NotifyPropertyChanged("LargeButtonBorderBrush");
            }
        }

        /// <summary>
        /// First of the ComboBox brushes; each property raises an event carrying only its own name,
        /// so a listener changing several of them sees one event per assignment.
        /// </summary>
        public Brush ComboBoxBackgroundBrush
        {
            get
            {
                return mComboBoxBackgroundBrush;
            }
            set
            {
                if (mComboBoxBackgroundBrush == value)
                {
                    return;
                }
                mComboBoxBackgroundBrush = value;
                NotifyPropertyChanged("ComboBoxBackgroundBrush");
            }
        }

        /// <summary>
        /// Wraps mComboBoxBorderBrush with the usual reference-equality guard.
        /// </summary>
        public Brush ComboBoxBorderBrush
        {
            get
            {
                return mComboBoxBorderBrush;
            }
            set
            {
                if (mComboBoxBorderBrush == value)
                {
                    return;
                }
                mComboBoxBorderBrush = value;
                NotifyPropertyChanged("ComboBoxBorderBrush");
            }
        }

        /// <summary>
        /// Roll-over background for the combo box body; stored independently of the normal
        /// background.
        /// </summary>
        public Brush ComboBoxRollOverBackgroundBrush
        {
            get
            {
                return mComboBoxRollOverBackgroundBrush;
            }
            set
            {
                if (mComboBoxRollOverBackgroundBrush == value)
                {
                    return;
                }
                mComboBoxRollOverBackgroundBrush = value;
                NotifyPropertyChanged("ComboBoxRollOverBackgroundBrush");
            }
        }

        /// <summary>
        /// Roll-over border; a listener gets a separate event from the roll-over background even
        /// when both are set together.
        /// </summary>
        public Brush ComboBoxRollOverBorderBrush
        {
            get
            {
                return mComboBoxRollOverBorderBrush;
            }
            set
            {
                if (mComboBoxRollOverBorderBrush == value)
                {
                    return;
                }
                mComboBoxRollOverBorderBrush = value;
                NotifyPropertyChanged("ComboBoxRollOverBorderBrush");
            }
        }

        /// <summary>
        /// Select-state background; reference comparison means re-applying a freshly built brush of
        /// the same color still notifies.
        /// </summary>
        public Brush ComboBoxSelectBackgroundBrush
        {
            get
            {
                return mComboBoxSelectBackgroundBrush;
            }
            set
            {
                if (mComboBoxSelectBackgroundBrush == value)
                {
                    return;
                }
                mComboBoxSelectBackgroundBrush = value;
                NotifyPropertyChanged("ComboBoxSelectBackgroundBrush");
            }
        }

        /// <summary>
        /// Select-state border for the combo box, paired with ComboBoxSelectBackgroundBrush but set
        /// on its own.
        /// </summary>
        public Brush ComboBoxSelectBorderBrush
        {
            get
            {
                return mComboBoxSelectBorderBrush;
            }
            set
            {
                if (mComboBoxSelectBorderBrush == value)
                {
                    return;
                }
                mComboBoxSelectBorderBrush = value;
                NotifyPropertyChanged("ComboBoxSelectBorderBrush");
            }
        }

        /// <summary>
        /// Roll-over background for the combo box's button part, separate from the body roll-over
        /// brush.
        /// </summary>
        public Brush ComboBoxButtonRollOverBackgroundBrush
        {
            get
            {
                return mComboBoxButtonRollOverBackgroundBrush;
            }
            set
            {
                if (mComboBoxButtonRollOverBackgroundBrush == value)
                {
                    return;
                }
                mComboBoxButtonRollOverBackgroundBrush = value;
                NotifyPropertyChanged("ComboBoxButtonRollOverBackgroundBrush");
            }
        }

        /// <summary>
        /// Roll-over border for the button part.
        /// </summary>
        public Brush ComboBoxButtonRollOverBorderBrush
        {
            get
            {
                return mComboBoxButtonRollOverBorderBrush;
            }
            set
            {
                if (mComboBoxButtonRollOverBorderBrush == value)
                {
                    return;
                }
                mComboBoxButtonRollOverBorderBrush = value;
                NotifyPropertyChanged("ComboBoxButtonRollOverBorderBrush");
            }
        }

        /// <summary>
        /// Pressed background for the button part; no other pressed brush feeds it.
        /// </summary>
        public Brush ComboBoxButtonPressedBackgroundBrush
        {
            get
            {
                return mComboBoxButtonPressedBackgroundBrush;
            }
            set
            {
                if (mComboBoxButtonPressedBackgroundBrush == value)
                {
                    return;
                }
                mComboBoxButtonPressedBackgroundBrush = value;
                NotifyPropertyChanged("ComboBoxButtonPressedBackgroundBrush");
            }
        }

        /// <summary>
        /// Pressed border for the button part, the last of the combo box state pairs.
        /// </summary>
        public Brush ComboBoxButtonPressedBorderBrush
        {
            get
            {
                return mComboBoxButtonPressedBorderBrush;
            }
            set
            {
                if (mComboBoxButtonPressedBorderBrush == value)
                {
                    return;
                }
                mComboBoxButtonPressedBorderBrush = value;
                NotifyPropertyChanged("ComboBoxButtonPressedBorderBrush");
            }
        }

        /// <summary>
        /// Toggle-button properties are declared border first, then background, the reverse of
        /// their field order; order here has no effect on behaviour.
        /// </summary>
        public Brush ToggleButtonPressedBorderBrush
        {
            get
            {
                return mToggleButtonPressedBorderBrush;
            }
            set
            {
                if (mToggleButtonPressedBorderBrush == value)
                {
                    return;
                }
                mToggleButtonPressedBorderBrush = value;
                NotifyPropertyChanged("ToggleButtonPressedBorderBrush");
            }
        }

        /// <summary>
        /// Pressed background for the toggle button.
        /// </summary>
        public Brush ToggleButtonPressedBackgroundBrush
        {
            get
            {
                return mToggleButtonPressedBackgroundBrush;
            }
            set
            {
                if (mToggleButtonPressedBackgroundBrush == value)
                {
                    return;
                }
                mToggleButtonPressedBackgroundBrush = value;
                NotifyPropertyChanged("ToggleButtonPressedBackgroundBrush");
            }
        }

        /// <summary>
        /// Roll-over border for the toggle button.
        /// </summary>
        public Brush ToggleButtonRollOverBorderBrush
        {
            get
            {
                return mToggleButtonRollOverBorderBrush;
            }
            set
            {
                if (mToggleButtonRollOverBorderBrush == value)
                {
                    return;
                }
                mToggleButtonRollOverBorderBrush = value;
                NotifyPropertyChanged("ToggleButtonRollOverBorderBrush");
            }
        }

        /// <summary>
        /// Roll-over background for the toggle button.
        /// </summary>
        public Brush ToggleButtonRollOverBackgroundBrush
        {
            get
            {
                return mToggleButtonRollOverBackgroundBrush;
            }
            set
            {
                if (mToggleButtonRollOverBackgroundBrush == value)
                {
                    return;
                }
                mToggleButtonRollOverBackgroundBrush = value;
                NotifyPropertyChanged("ToggleButtonRollOverBackgroundBrush");
            }
        }

        /// <summary>
        /// Checked border; nothing here sets a toggle button's state, it only stores the brush for
        /// that state.
        /// </summary>
        public Brush ToggleButtonCheckedBorderBrush
        {
            get
            {
                return mToggleButtonCheckedBorderBrush;
            }
            set
            {
                if (mToggleButtonCheckedBorderBrush == value)
                {
                    return;
                }
                mToggleButtonCheckedBorderBrush = value;
                NotifyPropertyChanged("ToggleButtonCheckedBorderBrush");
            }
        }

        /// <summary>
        /// Checked background, paired with the checked border.
        /// </summary>
        public Brush ToggleButtonCheckedBackgroundBrush
        {
            get
            {
                return mToggleButtonCheckedBackgroundBrush;
            }
            set
            {
                if (mToggleButtonCheckedBackgroundBrush == value)
                {
                    return;
                }
                mToggleButtonCheckedBackgroundBrush = value;
                NotifyPropertyChanged("ToggleButtonCheckedBackgroundBrush");
            }
        }

        /// <summary>
        /// Combined checked-and-pressed border, a separate field from both the checked and the
        /// pressed borders.
        /// </summary>
        public Brush ToggleButtonCheckedPressedBorderBrush
        {
            get
            {
                return mToggleButtonCheckedPressedBorderBrush;
            }
            set
            {
                if (mToggleButtonCheckedPressedBorderBrush == value)
                {
                    return;
                }
                mToggleButtonCheckedPressedBorderBrush = value;
                NotifyPropertyChanged("ToggleButtonCheckedPressedBorderBrush");
            }
        }

        /// <summary>
        /// Combined checked-and-pressed background.
        /// </summary>
        public Brush ToggleButtonCheckedPressedBackgroundBrush
        {
            get
            {
                return mToggleButtonCheckedPressedBackgroundBrush;
            }
            set
            {
                if (mToggleButtonCheckedPressedBackgroundBrush == value)
                {
                    return;
                }
                mToggleButtonCheckedPressedBackgroundBrush = value;
                NotifyPropertyChanged("ToggleButtonCheckedPressedBackgroundBrush");
            }
        }

        /// <summary>
        /// Combined checked-and-roll-over border.
        /// </summary>
        public Brush ToggleButtonCheckedRollOverBorderBrush
        {
            get
            {
                return mToggleButtonCheckedRollOverBorderBrush;
            }
            set
            {
                if (mToggleButtonCheckedRollOverBorderBrush == value)
                {
                    return;
                }
                mToggleButtonCheckedRollOverBorderBrush = value;
                NotifyPropertyChanged("ToggleButtonCheckedRollOverBorderBrush");
            }
        }

        /// <summary>
        /// Combined checked-and-roll-over background.
        /// </summary>
        public Brush ToggleButtonCheckedRollOverBackgroundBrush
        {
            get
            {
                return mToggleButtonCheckedRollOverBackgroundBrush;
            }
            set
            {
                if (mToggleButtonCheckedRollOverBackgroundBrush == value)
                {
                    return;
                }
                mToggleButtonCheckedRollOverBackgroundBrush = value;
                NotifyPropertyChanged("ToggleButtonCheckedRollOverBackgroundBrush");
            }
        }

        /// <summary>
        /// Indeterminate border; like the checked set it has pressed and roll-over variants below.
        /// </summary>
        public Brush ToggleButtonIndeterminateBorderBrush
        {
            get
            {
                return mToggleButtonIndeterminateBorderBrush;
            }
            set
            {
                if (mToggleButtonIndeterminateBorderBrush == value)
                {
                    return;
                }
                mToggleButtonIndeterminateBorderBrush = value;
                NotifyPropertyChanged("ToggleButtonIndeterminateBorderBrush");
            }
        }

        /// <summary>
        /// Indeterminate background.
        /// </summary>
        public Brush ToggleButtonIndeterminateBackgroundBrush
        {
            get
            {
                return mToggleButtonIndeterminateBackgroundBrush;
            }
            set
            {
                if (mToggleButtonIndeterminateBackgroundBrush == value)
                {
                    return;
                }
                mToggleButtonIndeterminateBackgroundBrush = value;
                NotifyPropertyChanged("ToggleButtonIndeterminateBackgroundBrush");
            }
        }

        /// <summary>
        /// Indeterminate-and-pressed border.
        /// </summary>
        public Brush ToggleButtonIndeterminatePressedBorderBrush
        {
            get
            {
                return mToggleButtonIndeterminatePressedBorderBrush;
            }
            set
            {
                if (mToggleButtonIndeterminatePressedBorderBrush == value)
                {
                    return;
                }
                mToggleButtonIndeterminatePressedBorderBrush = value;
                NotifyPropertyChanged("ToggleButtonIndeterminatePressedBorderBrush");
            }
        }

        /// <summary>
        /// Indeterminate-and-pressed background.
        /// </summary>
        public Brush ToggleButtonIndeterminatePressedBackgroundBrush
        {
            get
            {
                return mToggleButtonIndeterminatePressedBackgroundBrush;
            }
            set
            {
                if (mToggleButtonIndeterminatePressedBackgroundBrush == value)
                {
                    return;
                }
                mToggleButtonIndeterminatePressedBackgroundBrush = value;
                NotifyPropertyChanged("ToggleButtonIndeterminatePressedBackgroundBrush");
            }
        }

        /// <summary>
        /// Indeterminate-and-roll-over border.
        /// </summary>
        public Brush ToggleButtonIndeterminateRollOverBorderBrush
        {
            get
            {
                return mToggleButtonIndeterminateRollOverBorderBrush;
            }
            set
            {
                if (mToggleButtonIndeterminateRollOverBorderBrush == value)
                {
                    return;
                }
                mToggleButtonIndeterminateRollOverBorderBrush = value;
                NotifyPropertyChanged("ToggleButtonIndeterminateRollOverBorderBrush");
            }
        }

        /// <summary>
        /// Indeterminate-and-roll-over background.
        /// </summary>
        public Brush ToggleButtonIndeterminateRollOverBackgroundBrush
        {
            get
            {
                return mToggleButtonIndeterminateRollOverBackgroundBrush;
            }
            set
            {
                if (mToggleButtonIndeterminateRollOverBackgroundBrush == value)
                {
                    return;
                }
                mToggleButtonIndeterminateRollOverBackgroundBrush = value;
                NotifyPropertyChanged("ToggleButtonIndeterminateRollOverBackgroundBrush");
            }
        }

        /// <summary>
        /// Middle border for the indeterminate state, a layer the checked state has no counterpart
        /// for here.
        /// </summary>
        public Brush ToggleButtonIndeterminateMiddleBorderBrush
        {
            get
            {
                return mToggleButtonIndeterminateMiddleBorderBrush;
            }
            set
            {
                if (mToggleButtonIndeterminateMiddleBorderBrush == value)
                {
                    return;
                }
                mToggleButtonIndeterminateMiddleBorderBrush = value;
                NotifyPropertyChanged("ToggleButtonIndeterminateMiddleBorderBrush");
            }
        }

        /// <summary>
        /// Inner border for the indeterminate state; set independently of the middle border.
        /// </summary>
        public Brush ToggleButtonIndeterminateInnerBorderBrush
        {
            get
            {
                return mToggleButtonIndeterminateInnerBorderBrush;
            }
            set
            {
                if (mToggleButtonIndeterminateInnerBorderBrush == value)
                {
                    return;
                }
                mToggleButtonIndeterminateInnerBorderBrush = value;
                NotifyPropertyChanged("ToggleButtonIndeterminateInnerBorderBrush");
            }
        }

        /// <summary>
        /// Pressed border for plain buttons, apart from the toggle and combo box pressed brushes.
        /// </summary>
        public Brush PressedButtonBorderBrush
        {
            get
            {
                return mPressedButtonBorderBrush;
            }
            set
            {
                if (mPressedButtonBorderBrush == value)
                {
                    return;
                }
                mPressedButtonBorderBrush = value;
                NotifyPropertyChanged("PressedButtonBorderBrush");
            }
        }

        /// <summary>
        /// Pressed background for plain buttons.
        /// </summary>
        public Brush PressedButtonBackgroundBrush
        {
            get
            {
                return mPressedButtonBackgroundBrush;
            }
            set
            {
                if (mPressedButtonBackgroundBrush == value)
                {
                    return;
                }
                mPressedButtonBackgroundBrush = value;
                NotifyPropertyChanged("PressedButtonBackgroundBrush");
            }
        }

        /// <summary>
        /// Roll-over border for plain buttons.
        /// </summary>
        public Brush RollOverButtonBorderBrush
        {
            get
            {
                return mRollOverButtonBorderBrush;
            }
            set
            {
                if (mRollOverButtonBorderBrush == value)
                {
                    return;
                }
                mRollOverButtonBorderBrush = value;
                NotifyPropertyChanged("RollOverButtonBorderBrush");
            }
        }

        /// <summary>
        /// Roll-over background for plain buttons; the list-button variant below is a separate
        /// field.
        /// </summary>
        public Brush RollOverButtonBackgroundBrush
        {
            get
            {
                return mRollOverButtonBackgroundBrush;
            }
            set
            {
                if (mRollOverButtonBackgroundBrush == value)
                {
                    return;
                }
                mRollOverButtonBackgroundBrush = value;
                NotifyPropertyChanged("RollOverButtonBackgroundBrush");
            }
        }

        /// <summary>
        /// List-button roll-over background; there is no matching list-button roll-over border
        /// property.
        /// </summary>
        public Brush RollOverListButtonBackgroundBrush
        {
            get
            {
                return mRollOverListButtonBackgroundBrush;
            }
            set
            {
                if (mRollOverListButtonBackgroundBrush == value)
                {
                    return;
                }
                mRollOverListButtonBackgroundBrush = value;
                NotifyPropertyChanged("RollOverListButtonBackgroundBrush");
            }
        }

        /// <summary>
        /// Active-state border, with a roll-over-while-active pair further down.
        /// </summary>
        public Brush ActiveButtonBorderBrush
        {
            get
            {
                return mActiveButtonBorderBrush;
            }
            set
            {
                if (mActiveButtonBorderBrush == value)
                {
                    return;
                }
                mActiveButtonBorderBrush = value;
                NotifyPropertyChanged("ActiveButtonBorderBrush");
            }
        }

        /// <summary>
        /// Active-state background.
        /// </summary>
        public Brush ActiveButtonBackgroundBrush
        {
            get
            {
                return mActiveButtonBackgroundBrush;
            }
            set
            {
                if (mActiveButtonBackgroundBrush == value)
                {
                    return;
                }
                mActiveButtonBackgroundBrush = value;
                NotifyPropertyChanged("ActiveButtonBackgroundBrush");
            }
        }

        /// <summary>
        /// Roll-over-while-active border; assigning ActiveButtonBorderBrush does not update it.
        /// </summary>
        public Brush RollOverActiveButtonBorderBrush
        {
            get
            {
                return mRollOverActiveButtonBorderBrush;
            }
            set
            {
                if (mRollOverActiveButtonBorderBrush == value)
                {
                    return;
                }
                mRollOverActiveButtonBorderBrush = value;
                NotifyPropertyChanged("RollOverActiveButtonBorderBrush");
            }
        }

        /// <summary>
        /// Roll-over-while-active background.
        /// </summary>
        public Brush RollOverActiveButtonBackgroundBrush
        {
            get
            {
                return mRollOverActiveButtonBackgroundBrush;
            }
            set
            {
                if (mRollOverActiveButtonBackgroundBrush == value)
                {
                    return;
                }
                mRollOverActiveButtonBackgroundBrush = value;
                NotifyPropertyChanged("RollOverActiveButtonBackgroundBrush");
            }
        }

        /// <summary>
        /// Fill for the vertical scrollbar thumb; the roll-over gradient and border for the thumb
        /// live in two later properties.
        /// </summary>
        public Brush VerticalScrollbarThumbFillBrush
        {
            get
            {
                return mVerticalScrollbarThumbFillBrush;
            }
            set
            {
                if (mVerticalScrollbarThumbFillBrush == value)
                {
                    return;
                }
                mVerticalScrollbarThumbFillBrush = value;
                NotifyPropertyChanged("VerticalScrollbarThumbFillBrush");
            }
        }

        /// <summary>
        /// Track background for the vertical scrollbar.
        /// </summary>
        public Brush VerticalScrollbarTrackBackgroundBrush
        {
            get
            {
                return mVerticalScrollbarTrackBackgroundBrush;
            }
            set
            {
                if (mVerticalScrollbarTrackBackgroundBrush == value)
                {
                    return;
                }
                mVerticalScrollbarTrackBackgroundBrush = value;
                NotifyPropertyChanged("VerticalScrollbarTrackBackgroundBrush");
            }
        }

        /// <summary>
        /// Track border for the vertical scrollbar.
        /// </summary>
        public Brush VerticalScrollbarTrackBorderBrush
        {
            get
            {
                return mVerticalScrollbarTrackBorderBrush;
            }
            set
            {
                if (mVerticalScrollbarTrackBorderBrush == value)
                {
                    return;
                }
                mVerticalScrollbarTrackBorderBrush = value;
                NotifyPropertyChanged("VerticalScrollbarTrackBorderBrush");
            }
        }

        /// <summary>
        /// CheckBox border in its normal state.
        /// </summary>
        public Brush CheckBoxBorderBrush
        {
            get
            {
                return mCheckBoxBorderBrush;
            }
            set
            {
                if (mCheckBoxBorderBrush == value)
                {
                    return;
                }
                mCheckBoxBorderBrush = value;
                NotifyPropertyChanged("CheckBoxBorderBrush");
            }
        }

        /// <summary>
        /// Normal CheckBox background; the capital G in the name must match the notification string
        /// for name-filtering listeners.
        /// </summary>
        public Brush CheckBoxBackGroundBrush
        {
            get
            {
                return mCheckBoxBackGroundBrush;
            }
            set
            {
                if (mCheckBoxBackGroundBrush == value)
                {
                    return;
                }
                mCheckBoxBackGroundBrush = value;
                NotifyPropertyChanged("CheckBoxBackGroundBrush");
            }
        }

        /// <summary>
        /// Checked CheckBox background; its backing field is declared first in the class, but it
        /// behaves like the other brushes.
        /// </summary>
        public Brush CheckBoxCheckedBackGroundBrush
        {
            get
            {
                return mCheckBoxCheckedBackGroundBrush;
            }
            set
            {
                if (mCheckBoxCheckedBackGroundBrush == value)
                {
                    return;
                }
                mCheckBoxCheckedBackGroundBrush = value;
                NotifyPropertyChanged("CheckBoxCheckedBackGroundBrush");
            }
        }

        /// <summary>
        /// Roll-over border for the CheckBox.
        /// </summary>
        public Brush CheckBoxRollOverBorderBrush
        {
            get
            {
                return mCheckBoxRollOverBorderBrush;
            }
            set
            {
                if (mCheckBoxRollOverBorderBrush == value)
                {
                    return;
                }
                mCheckBoxRollOverBorderBrush = value;
                NotifyPropertyChanged("CheckBoxRollOverBorderBrush");
            }
        }

        /// <summary>
        /// Roll-over background for the CheckBox.
        /// </summary>
        public Brush CheckBoxRollOverBackgroundBrush
        {
            get
            {
                return mCheckBoxRollOverBackgroundBrush;
            }
            set
            {
                if (mCheckBoxRollOverBackgroundBrush == value)
                {
                    return;
                }
                mCheckBoxRollOverBackgroundBrush = value;
                NotifyPropertyChanged("CheckBoxRollOverBackgroundBrush");
            }
        }

        /// <summary>
        /// Pressed border for the CheckBox.
        /// </summary>
        public Brush CheckBoxPressedBorderBrush
        {
            get
            {
                return mCheckBoxPressedBorderBrush;
            }
            set
            {
                if (mCheckBoxPressedBorderBrush == value)
                {
                    return;
                }
                mCheckBoxPressedBorderBrush = value;
                NotifyPropertyChanged("CheckBoxPressedBorderBrush");
            }
        }

        /// <summary>
        /// Pressed background for the CheckBox; the checked and indeterminate marks themselves are
        /// the ImageSource properties further down.
        /// </summary>
        public Brush CheckBoxPressedBackgroundBrush
        {
            get
            {
                return mCheckBoxPressedBackgroundBrush;
            }
            set
            {
                if (mCheckBoxPressedBackgroundBrush == value)
                {
                    return;
                }
                mCheckBoxPressedBackgroundBrush = value;
                NotifyPropertyChanged("CheckBoxPressedBackgroundBrush");
            }
        }

        /// <summary>
        /// Roll-over fill for the vertical scrollbar thumb; the type is Brush, so any brush kind is
        /// accepted despite Gradient in the name.
        /// </summary>
        public Brush VerticalScrollbarThumbRolloverGradientBrush
        {
            get
            {
                return mVerticalScrollbarThumbRolloverGradientBrush;
            }
            set
            {
                if (mVerticalScrollbarThumbRolloverGradientBrush == value)
                {
                    return;
                }
                mVerticalScrollbarThumbRolloverGradientBrush = value;
                NotifyPropertyChanged("VerticalScrollbarThumbRolloverGradientBrush");
            }
        }

        /// <summary>
        /// Roll-over border for the vertical scrollbar thumb.
        /// </summary>
        public Brush VerticalScrollbarThumbRolloverBorderBrush
        {
            get
            {
                return mVerticalScrollbarThumbRolloverBorderBrush;
            }
            set
            {
                if (mVerticalScrollbarThumbRolloverBorderBrush == value)
                {
                    return;
                }
                mVerticalScrollbarThumbRolloverBorderBrush = value;
                NotifyPropertyChanged("VerticalScrollbarThumbRolloverBorderBrush");
            }
        }

        /// <summary>
        /// General separator brush, separate from ListBoxSeparatorBrush.
        /// </summary>
        public Brush SeparatorBrush
        {
            get
            {
                return mSeparatorBrush;
            }
            set
            {
                if (mSeparatorBrush == value)
                {
                    return;
                }
                mSeparatorBrush = value;
                NotifyPropertyChanged("SeparatorBrush");
            }
        }

        /// <summary>
        /// Separator brush for list boxes.
        /// </summary>
        public Brush ListBoxSeparatorBrush
        {
            get
            {
                return mListBoxSeparatorBrush;
            }
            set
            {
                if (mListBoxSeparatorBrush == value)
                {
                    return;
                }
                mListBoxSeparatorBrush = value;
                NotifyPropertyChanged("ListBoxSeparatorBrush");
            }
        }

        /// <summary>
        /// General arrow brush; the combo box and spinner keep their own arrow brushes.
        /// </summary>
        public Brush ArrowBrush
        {
            get
            {
                return mArrowBrush;
            }
            set
            {
                if (mArrowBrush == value)
                {
                    return;
                }
                mArrowBrush = value;
                NotifyPropertyChanged("ArrowBrush");
            }
        }

        /// <summary>
        /// Arrow brush for the combo box.
        /// </summary>
        public Brush ComboBoxArrowBrush
        {
            get
            {
                return mComboBoxArrowBrush;
            }
            set
            {
                if (mComboBoxArrowBrush == value)
                {
                    return;
                }
                mComboBoxArrowBrush = value;
                NotifyPropertyChanged("ComboBoxArrowBrush");
            }
        }

        /// <summary>
        /// Background fill for the gallery, independent of GalleryDisplayMode; changing the mode
        /// does not touch this brush.
        /// </summary>
        public Brush GalleryBackgroundFillBrush
        {
            get
            {
                return mGalleryBackgroundFillBrush;
            }
            set
            {
                if (mGalleryBackgroundFillBrush == value)
                {
                    return;
                }
                mGalleryBackgroundFillBrush = value;
                NotifyPropertyChanged("GalleryBackgroundFillBrush");
            }
        }

        /// <summary>
        /// Background for list headers.
        /// </summary>
        public Brush ListHeaderBackgroundBrush
        {
            get
            {
                return mListHeaderBackgroundBrush;
            }
            set
            {
                if (mListHeaderBackgroundBrush == value)
                {
                    return;
                }
                mListHeaderBackgroundBrush = value;
                NotifyPropertyChanged("ListHeaderBackgroundBrush");
            }
        }

        /// <summary>
        /// Tick brush for the slider.
        /// </summary>
        public Brush SliderTickBrush
        {
            get
            {
                return mSliderTickBrush;
            }
            set
            {
                if (mSliderTickBrush == value)
                {
                    return;
                }
                mSliderTickBrush = value;
                NotifyPropertyChanged("SliderTickBrush");
            }
        }

        /// <summary>
        /// Thumb brush for the slider in its normal state.
        /// </summary>
        public Brush SliderThumbBrush
        {
            get
            {
                return mSliderThumbBrush;
            }
            set
            {
                if (mSliderThumbBrush == value)
                {
                    return;
                }
                mSliderThumbBrush = value;
                NotifyPropertyChanged("SliderThumbBrush");
            }
        }

        /// <summary>
        /// Background for the decrease side of the slider track; no increase-side brush is stored
        /// here.
        /// </summary>
        public Brush SliderTrackDecreaseBackgroundBrush
        {
            get
            {
                return mSliderTrackDecreaseBackgroundBrush;
            }
            set
            {
                if (mSliderTrackDecreaseBackgroundBrush == value)
                {
                    return;
                }
                mSliderTrackDecreaseBackgroundBrush = value;
                NotifyPropertyChanged("SliderTrackDecreaseBackgroundBrush");
            }
        }

        /// <summary>
        /// Thumb brush for the inactive slider, kept apart from SliderThumbBrush.
        /// </summary>
        public Brush SliderThumbInactiveBrush
        {
            get
            {
                return mSliderThumbInactiveBrush;
            }
            set
            {
                if (mSliderThumbInactiveBrush == value)
                {
                    return;
                }
                mSliderThumbInactiveBrush = value;
                NotifyPropertyChanged("SliderThumbInactiveBrush");
            }
        }

        /// <summary>
        /// Text foreground for the slider, separate from TextForeground.
        /// </summary>
        public Brush SliderTextForegroundBrush
        {
            get
            {
                return mSliderTextForegroundBrush;
            }
            set
            {
                if (mSliderTextForegroundBrush == value)
                {
                    return;
                }
                mSliderTextForegroundBrush = value;
                NotifyPropertyChanged("SliderTextForegroundBrush");
            }
        }

        /// <summary>
        /// Border of the slider's text box, separate from TextBoxBorderBrush.
        /// </summary>
        public Brush SliderTextBoxBorderBrush
        {
            get
            {
                return mSliderTextBoxBorderBrush;
            }
            set
            {
                if (mSliderTextBoxBorderBrush == value)
                {
                    return;
                }
                mSliderTextBoxBorderBrush = value;
                NotifyPropertyChanged("SliderTextBoxBorderBrush");
            }
        }

        /// <summary>
        /// Background of the slider's text box.
        /// </summary>
        public Brush SliderTextBoxBackgroundBrush
        {
            get
            {
                return mSliderTextBoxBackgroundBrush;
            }
            set
            {
                if (mSliderTextBoxBackgroundBrush == value)
                {
                    return;
                }
                mSliderTextBoxBackgroundBrush = value;
                NotifyPropertyChanged("SliderTextBoxBackgroundBrush");
            }
        }

        /// <summary>
        /// Outer border of the slider.
        /// </summary>
        public Brush SliderBorderBrush
        {
            get
            {
                return mSliderBorderBrush;
            }
            set
            {
                if (mSliderBorderBrush == value)
                {
                    return;
                }
                mSliderBorderBrush = value;
                NotifyPropertyChanged("SliderBorderBrush");
            }
        }

        /// <summary>
        /// Slider background; like StandardButtonBackground the name omits Brush.
        /// </summary>
        public Brush SliderBackground
        {
            get
            {
                return mSliderBackground;
            }
            set
            {
                if (mSliderBackground == value)
                {
                    return;
                }
                mSliderBackground = value;
                NotifyPropertyChanged("SliderBackground");
            }
        }

        /// <summary>
        /// Spinner border.
        /// </summary>
        public Brush SpinnerBorderBrush
        {
            get
            {
                return mSpinnerBorderBrush;
            }
            set
            {
                if (mSpinnerBorderBrush == value)
                {
                    return;
                }
                mSpinnerBorderBrush = value;
                NotifyPropertyChanged("SpinnerBorderBrush");
            }
        }

        /// <summary>
        /// Spinner background.
        /// </summary>
        public Brush SpinnerBackgroundBrush
        {
            get
            {
                return mSpinnerBackgroundBrush;
            }
            set
            {
                if (mSpinnerBackgroundBrush == value)
                {
                    return;
                }
                mSpinnerBackgroundBrush = value;
                NotifyPropertyChanged("SpinnerBackgroundBrush");
            }
        }

        /// <summary>
        /// Arrow brush for the spinner's buttons.
        /// </summary>
        public Brush SpinnerButtonArrowBrush
        {
            get
            {
                return mSpinnerButtonArrowBrush;
            }
            set
            {
                if (mSpinnerButtonArrowBrush == value)
                {
                    return;
                }
                mSpinnerButtonArrowBrush = value;
                NotifyPropertyChanged("SpinnerButtonArrowBrush");
            }
        }

        /// <summary>
        /// Border of the combo box drop-down.
        /// </summary>
        public Brush ComboBoxDropDownBorderBrush
        {
            get
            {
                return mComboBoxDropDownBorderBrush;
            }
            set
            {
                if (mComboBoxDropDownBorderBrush == value)
                {
                    return;
                }
                mComboBoxDropDownBorderBrush = value;
                NotifyPropertyChanged("ComboBoxDropDownBorderBrush");
            }
        }

        /// <summary>
        /// Background of the combo box drop-down.
        /// </summary>
        public Brush ComboBoxDropDownBackgroundBrush
        {
            get
            {
                return mComboBoxDropDownBackgroundBrush;
            }
            set
            {
                if (mComboBoxDropDownBackgroundBrush == value)
                {
                    return;
                }
                mComboBoxDropDownBackgroundBrush = value;
                NotifyPropertyChanged("ComboBoxDropDownBackgroundBrush");
            }
        }

        /// <summary>
        /// Border of the resize control.
        /// </summary>
        public Brush ResizeControlBorderBrush
        {
            get
            {
                return mResizeControlBorderBrush;
            }
            set
            {
                if (mResizeControlBorderBrush == value)
                {
                    return;
                }
                mResizeControlBorderBrush = value;
                NotifyPropertyChanged("ResizeControlBorderBrush");
            }
        }

        /// <summary>
        /// Background of the resize control.
        /// </summary>
        public Brush ResizeControlBackgroundBrush
        {
            get
            {
                return mResizeControlBackgroundBrush;
            }
            set
            {
                if (mResizeControlBackgroundBrush == value)
                {
                    return;
                }
                mResizeControlBackgroundBrush = value;
                NotifyPropertyChanged("ResizeControlBackgroundBrush");
            }
        }

        /// <summary>
        /// Border of the menu-item list box.
        /// </summary>
        public Brush MenuItemListBoxBorderBrush
        {
            get
            {
                return mMenuItemListBoxBorderBrush;
            }
            set
            {
                if (mMenuItemListBoxBorderBrush == value)
                {
                    return;
                }
                mMenuItemListBoxBorderBrush = value;
                NotifyPropertyChanged("MenuItemListBoxBorderBrush");
            }
        }

        /// <summary>
        /// Background of the menu-item list box.
        /// </summary>
        public Brush MenuItemListBoxBackgroundBrush
        {
            get
            {
                return mMenuItemListBoxBackgroundBrush;
            }
            set
            {
                if (mMenuItemListBoxBackgroundBrush == value)
                {
                    return;
                }
                mMenuItemListBoxBackgroundBrush = value;
                NotifyPropertyChanged("MenuItemListBoxBackgroundBrush");
            }
        }

        /// <summary>
        /// Roll-over border of the menu-item list box.
        /// </summary>
        public Brush MenuItemListBoxRollOverBorderBrush
        {
            get
            {
                return mMenuItemListBoxRollOverBorderBrush;
            }
            set
            {
                if (mMenuItemListBoxRollOverBorderBrush == value)
                {
                    return;
                }
                mMenuItemListBoxRollOverBorderBrush = value;
                NotifyPropertyChanged("MenuItemListBoxRollOverBorderBrush");
            }
        }

        /// <summary>
        /// Roll-over background of the menu-item list box.
        /// </summary>
        public Brush MenuItemListBoxRollOverBackgroundBrush
        {
            get
            {
                return mMenuItemListBoxRollOverBackgroundBrush;
            }
            set
            {
                if (mMenuItemListBoxRollOverBackgroundBrush == value)
                {
                    return;
                }
                mMenuItemListBoxRollOverBackgroundBrush = value;
                NotifyPropertyChanged("MenuItemListBoxRollOverBackgroundBrush");
            }
        }

        /// <summary>
        /// Outermost gallery border, separate from the gallery background fill.
        /// </summary>
        public Brush GalleryOutermostBorderBrush
        {
            get
            {
                return mGalleryOutermostBorderBrush;
            }
            set
            {
                if (mGalleryOutermostBorderBrush == value)
                {
                    return;
                }
                mGalleryOutermostBorderBrush = value;
                NotifyPropertyChanged("GalleryOutermostBorderBrush");
            }
        }

        /// <summary>
        /// Border of the drop-down list box.
        /// </summary>
        public Brush DropDownListBoxBorderBrush
        {
            get
            {
                return mDropDownListBoxBorderBrush;
            }
            set
            {
                // Written as != with the work inside the block instead of an early return; the
                // result matches the other setters: store and notify only when the reference
                // differs.
                if (mDropDownListBoxBorderBrush != value)
                {
                    mDropDownListBoxBorderBrush = value;
                // Inside the != block despite its indentation, so assigning the brush already held
                // raises nothing.
                NotifyPropertyChanged("DropDownListBoxBorderBrush");
                }
            }
        }

        /// <summary>
        /// Drop-down list box background, back to the early-return form of the guard.
        /// </summary>
        public Brush DropDownListBoxBackgroundBrush
        {
            get
            {
                return mDropDownListBoxBackgroundBrush;
            }
            set
            {
                if (mDropDownListBoxBackgroundBrush == value)
                {
                    return;
                }
                mDropDownListBoxBackgroundBrush = value;
                NotifyPropertyChanged("DropDownListBoxBackgroundBrush");
            }
        }

        /// <summary>
        /// Text box foreground, separate from the general TextForeground.
        /// </summary>
        public Brush TextBoxForeground
        {
            get
            {
                return mTextBoxForeground;
            }
            set
            {
                if (mTextBoxForeground == value)
                {
                    return;
                }
                mTextBoxForeground = value;
                NotifyPropertyChanged("TextBoxForeground");
            }
        }

        /// <summary>
        /// Text box background in its enabled state.
        /// </summary>
        public Brush TextBoxBackground
        {
            get
            {
                return mTextBoxBackground;
            }
            set
            {
                if (mTextBoxBackground == value)
                {
                    return;
                }
                mTextBoxBackground = value;
                NotifyPropertyChanged("TextBoxBackground");
            }
        }

        /// <summary>
        /// Text box background for the disabled state; no switch between it and TextBoxBackground
        /// happens here.
        /// </summary>
        public Brush DisabledTextBoxBackground
        {
            get
            {
                return mDisabledTextBoxBackground;
            }
            set
            {
                if (mDisabledTextBoxBackground == value)
                {
                    return;
                }
                mDisabledTextBoxBackground = value;
                NotifyPropertyChanged("DisabledTextBoxBackground");
            }
        }

        /// <summary>
        /// Text box border in its normal state.
        /// </summary>
        public Brush TextBoxBorderBrush
        {
            get
            {
                return mTextBoxBorderBrush;
            }
            set
            {
                if (mTextBoxBorderBrush == value)
                {
                    return;
                }
                mTextBoxBorderBrush = value;
                NotifyPropertyChanged("TextBoxBorderBrush");
            }
        }

        /// <summary>
        /// Text box border on roll-over.
        /// </summary>
        public Brush TextBoxRollOverBorderBrush
        {
            get
            {
                return mTextBoxRollOverBorderBrush;
            }
            set
            {
                if (mTextBoxRollOverBorderBrush == value)
                {
                    return;
                }
                mTextBoxRollOverBorderBrush = value;
                NotifyPropertyChanged("TextBoxRollOverBorderBrush");
            }
        }

        /// <summary>
        /// ImageSource rather than Brush; ImageSource has no == overload either, so a new image
        /// object with the same content still counts as a change.
        /// </summary>
        public System.Windows.Media.ImageSource CheckBoxCheckedImage
        {
            get
            {
                return mCheckBoxCheckedImage;
            }
            set
            {
                if (mCheckBoxCheckedImage == value)
                {
                    return;
                }
                mCheckBoxCheckedImage = value;
                NotifyPropertyChanged("CheckBoxCheckedImage");
            }
        }

        /// <summary>
        /// Image for the indeterminate CheckBox mark, set independently of the checked image.
        /// </summary>
        public System.Windows.Media.ImageSource CheckBoxIndeterminateImage
        {
            get
            {
                return mCheckBoxIndeterminateImage;
            }
            set
            {
                if (mCheckBoxIndeterminateImage == value)
                {
                    return;
                }
                mCheckBoxIndeterminateImage = value;
                NotifyPropertyChanged("CheckBoxIndeterminateImage");
            }
        }

        /// <summary>
        /// ListBox roll-over background.
        /// </summary>
        public Brush ListBoxRollOverBackgroundBrush
        {
            get
            {
                return mListBoxRollOverBackgroundBrush;
            }
            set
            {
                if (mListBoxRollOverBackgroundBrush == value)
                {
                    return;
                }
                mListBoxRollOverBackgroundBrush = value;
                NotifyPropertyChanged("ListBoxRollOverBackgroundBrush");
            }
        }

        /// <summary>
        /// ListBox roll-over border.
        /// </summary>
        public Brush ListBoxRollOverBorderBrush
        {
            get
            {
                return mListBoxRollOverBorderBrush;
            }
            set
            {
                if (mListBoxRollOverBorderBrush == value)
                {
                    return;
                }
                mListBoxRollOverBorderBrush = value;
                NotifyPropertyChanged("ListBoxRollOverBorderBrush");
            }
        }

        /// <summary>
        /// ListBox select background.
        /// </summary>
        public Brush ListBoxSelectBackgroundBrush
        {
            get
            {
                return mListBoxSelectBackgroundBrush;
            }
            set
            {
                if (mListBoxSelectBackgroundBrush == value)
                {
                    return;
                }
                mListBoxSelectBackgroundBrush = value;
                NotifyPropertyChanged("ListBoxSelectBackgroundBrush");
            }
        }

        /// <summary>
        /// ListBox select border.
        /// </summary>
        public Brush ListBoxSelectBorderBrush
        {
            get
            {
                return mListBoxSelectBorderBrush;
            }
            set
            {
                if (mListBoxSelectBorderBrush == value)
                {
                    return;
                }
                mListBoxSelectBorderBrush = value;
                NotifyPropertyChanged("ListBoxSelectBorderBrush");
            }
        }

        /// <summary>
        /// List box background in the toolbar style.
        /// </summary>
        public Brush ToolBarStyleButtonListBoxBackground
        {
            get
            {
                return mToolBarStyleButtonListBoxBackground;
            }
            set
            {
                if (mToolBarStyleButtonListBoxBackground == value)
                {
                    return;
                }
                mToolBarStyleButtonListBoxBackground = value;
                NotifyPropertyChanged("ToolBarStyleButtonListBoxBackground");
            }
        }

        /// <summary>
        /// Menu text block background in the toolbar style.
        /// </summary>
        public Brush ToolBarStyleMenuTextBlockBackground
        {
            get
            {
                return mToolBarStyleMenuTextBlockBackground;
            }
            set
            {
                if (mToolBarStyleMenuTextBlockBackground == value)
                {
                    return;
                }
                mToolBarStyleMenuTextBlockBackground = value;
                NotifyPropertyChanged("ToolBarStyleMenuTextBlockBackground");
            }
        }

        /// <summary>
        /// Checked-item image for the toolbar-style button list; the third ImageSource property,
        /// with the same reference comparison.
        /// </summary>
        public System.Windows.Media.ImageSource ToolBarStyleButtonListCheckedItemImage
        {
            get
            {
                return mToolBarStyleButtonListCheckedItemImage;
            }
            set
            {
                if (mToolBarStyleButtonListCheckedItemImage == value)
                {
                    return;
                }
                mToolBarStyleButtonListCheckedItemImage = value;
                NotifyPropertyChanged("ToolBarStyleButtonListCheckedItemImage");
            }
        }

        /// <summary>
        /// Roll-over background for enabled context menu items.
        /// </summary>
        public Brush ContextMenuItemRollOverBackground
        {
            get
            {
                return mContextMenuItemRollOverBackground;
            }
            set
            {
                if (mContextMenuItemRollOverBackground == value)
                {
                    return;
                }
                mContextMenuItemRollOverBackground = value;
                NotifyPropertyChanged("ContextMenuItemRollOverBackground");
            }
        }

        /// <summary>
        /// Roll-over border for enabled context menu items.
        /// </summary>
        public Brush ContextMenuItemRollOverBorder
        {
            get
            {
                return mContextMenuItemRollOverBorder;
            }
            set
            {
                if (mContextMenuItemRollOverBorder == value)
                {
                    return;
                }
                mContextMenuItemRollOverBorder = value;
                NotifyPropertyChanged("ContextMenuItemRollOverBorder");
            }
        }

        /// <summary>
        /// Roll-over background for disabled context menu items; it is kept as its own field and
        /// never copied from the enabled one.
        /// </summary>
        public Brush ContextMenuDisabledItemRollOverBackground
        {
            get
            {
                return mContextMenuDisabledItemRollOverBackground;
            }
            set
            {
                if (mContextMenuDisabledItemRollOverBackground == value)
                {
                    return;
                }
                mContextMenuDisabledItemRollOverBackground = value;
                NotifyPropertyChanged("ContextMenuDisabledItemRollOverBackground");
            }
        }

        /// <summary>
        /// Roll-over border for disabled context menu items.
        /// </summary>
        public Brush ContextMenuDisabledItemRollOverBorder
        {
            get
            {
                return mContextMenuDisabledItemRollOverBorder;
            }
            set
            {
                if (mContextMenuDisabledItemRollOverBorder == value)
                {
                    return;
                }
                mContextMenuDisabledItemRollOverBorder = value;
                NotifyPropertyChanged("ContextMenuDisabledItemRollOverBorder");
            }
        }

        /// <summary>
        /// Glyph fill for enabled context menu items.
        /// </summary>
        public Brush ContextMenuItemGlyphFill
        {
            get
            {
                return mContextMenuItemGlyphFill;
            }
            set
            {
                if (mContextMenuItemGlyphFill == value)
                {
                    return;
                }
                mContextMenuItemGlyphFill = value;
                NotifyPropertyChanged("ContextMenuItemGlyphFill");
            }
        }

        /// <summary>
        /// Glyph fill for disabled context menu items.
        /// </summary>
        public Brush ContextMenuDisabledItemGlyphFill
        {
            get
            {
                return mContextMenuDisabledItemGlyphFill;
            }
            set
            {
                // Same != form as DropDownListBoxBorderBrush; unchanged references skip both the
                // store and the event.
                if (mContextMenuDisabledItemGlyphFill != value)
                {
                    mContextMenuDisabledItemGlyphFill = value;
                NotifyPropertyChanged("ContextMenuDisabledItemGlyphFill");
                }
            }
        }

        /// <summary>
        /// Background of the panel behind context menu glyphs.
        /// </summary>
        public Brush ContextMenuItemGlyphPanelBackground
        {
            get
            {
                return mContextMenuItemGlyphPanelBackground;
            }
            set
            {
                // != guard again; a null stored value compared with a non-null brush counts as
                // different and notifies.
                if (mContextMenuItemGlyphPanelBackground != value)
                {
                    mContextMenuItemGlyphPanelBackground = value;
                NotifyPropertyChanged("ContextMenuItemGlyphPanelBackground");
                }
            }
        }

        /// <summary>
        /// Border of the panel behind context menu glyphs, the last value property.
        /// </summary>
        public Brush ContextMenuItemGlyphPanelBorder
        {
            get
            {
                return mContextMenuItemGlyphPanelBorder;
            }
            set
            {
                // != guard; the event below fires only inside this block.
                if (mContextMenuItemGlyphPanelBorder != value)
                {
                    mContextMenuItemGlyphPanelBorder = value;
                NotifyPropertyChanged("ContextMenuItemGlyphPanelBorder");
                }
            }
        }

        /// <summary>
        /// Null until a listener subscribes; handlers run one after another on the thread that
        /// called the setter, in the order they were added.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Only the setters above call this, each after writing its field; if a handler throws, the
        /// exception leaves the setter with the new value already stored.
        /// </summary>
        private void NotifyPropertyChanged(string propertyName)
        {
            // ?. reads the delegate once, so with no subscribers nothing happens, and a handler
            // removed between the check and the call cannot cause a null dereference; each call
            // allocates a fresh PropertyChangedEventArgs.
            PropertyChanged?.Invoke(this, new
            PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Built once when the type initializes and then shared: a property set on Default notifies
        /// every subscriber of that one object. The get-only auto-property means callers can change
        /// its values but cannot replace the instance, and internal keeps it within this assembly.
        /// </summary>
        internal static ItemStyleProperties Default { get; } = new ItemStyleProperties();
    }
}
