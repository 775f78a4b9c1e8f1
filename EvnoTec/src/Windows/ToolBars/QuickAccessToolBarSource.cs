/*
 * Builds and maintains a ribbon quick access toolbar around five built-in buttons: New, Open,
 * Save, Undo and Redo. The buttons live in a dictionary keyed by QuickAccessStandardCommands. A
 * separate standard-item list records which built-ins, plus any items added through the
 * standard-item methods, belong to the toolbar, and those methods mirror each change into the
 * inherited Items collection. Property setters rebuild or swap built-in buttons, and validation
 * overrides guard against duplicate Ids and the removal of built-ins. A shared flag suspends those
 * guards while CopyFrom or ApplyState repopulate collections, and state is saved as the
 * DefaultCommands mask plus one cookie per standard item.
 */
namespace EvnoTec.Windows.ToolBars
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Diagnostics.CodeAnalysis;
    using System.Diagnostics.Contracts;
    using System.Globalization;
    using System.Windows;
    using System.Windows.Input;

    using EvnoTec.Internal.Windows.ToolBars;
    using EvnoTec.Windows.Common;
    using EvnoTec.Private.Windows;
    using EvnoTec.Private.Windows.ToolBars;

    /// <summary>
    /// Toolbar source for the quick access toolbar; its constructor subscribes to
    /// ComponentManager.PropertyChanged so the location command's label and the border follow the
    /// toolbar's placement.
    /// </summary>
    [PublicApi]
    public class QuickAccessToolBarSource : ToolBarSource, IPersistentObjectSource
    {
        /// <summary>
        /// Read only when the toolbar is above the ribbon: true selects the Aero border thickness,
        /// false gives no border. Being static, it applies to every instance at once.
        /// </summary>
        internal static bool mIsVistaCompositionEnabled = false;
        private const string msOverflowButtonId = "Id_QuickAccessToolBarOverflowButton";
        internal static string OverflowButtonId { get { return msOverflowButtonId; } }

        public static readonly string MultipleUndoPropertyName = "MultipleUndo";
        /// <summary>
        /// A new value builds the matching undo button (QuickAccessUndoButton when true, plain
        /// RibbonButton when false) before swapping it in, so the new button still finds the
        /// current Undo button and copies its CommandHandler; ReplaceStandardItem then carries over
        /// its visibility. Setting the same value does nothing.
        /// </summary>
        [DefaultValue(true)]
        public bool MultipleUndo
        {
            get { return ValueForBoolean["Toolbar_mbMultipleUndo"]; }
            set
            {
                if (ValueForBoolean["Toolbar_mbMultipleUndo"] == value)
                {
                    return;
                }

                RibbonItem newItem = CreateUndoCommand(value);
                this.ReplaceStandardItem(QuickAccessStandardCommands.Undo, newItem);

                ValueForBoolean["Toolbar_mbMultipleUndo"] = value;

                this.NotifyPropertyChanged(MultipleUndoPropertyName);
            }
        }

        public static readonly string MultipleRedoPropertyName = "MultipleRedo";
        /// <summary>
        /// Redo counterpart of MultipleUndo, with the same build-then-replace order so the current
        /// Redo handler is kept.
        /// </summary>
        [DefaultValue(true)]
        public bool MultipleRedo
        {
            get { return ValueForBoolean["Toolbar_mbMultipleRedo"]; }
            set
            {
                if (ValueForBoolean["Toolbar_mbMultipleRedo"] == value)
                {
                    return;
                }

                RibbonItem newItem = CreateRedoCommand(value);
                this.ReplaceStandardItem(QuickAccessStandardCommands.Redo, newItem);

                ValueForBoolean["Toolbar_mbMultipleRedo"] = value;

                this.NotifyPropertyChanged(MultipleRedoPropertyName);
            }
        }
        [PublicApi]
        public static readonly string IsMenuBarVisiblePropertyName = "IsMenuBarVisible";
        /// <summary>
        /// The setter notifies only on a real change but always refreshes the show-menu-bar
        /// command's label, so the label also resyncs when the current value is set again.
        /// </summary>
        [DefaultValue(false)]
        [PublicApi]
        public bool IsMenuBarVisible
        {
            get
            {
                return ValueForBoolean["Toolbar_mbIsMenuBarVisible"];
            }
            set
            {
                if (ValueForBoolean["Toolbar_mbIsMenuBarVisible"] != value)
                {
                    ValueForBoolean["Toolbar_mbIsMenuBarVisible"] = value;
                    NotifyPropertyChanged(IsMenuBarVisiblePropertyName);
                }

                RibbonCommandItem item;
                if ((item = this.CustomizeCommands.Find(ShowMenuBarCommandId) as RibbonCommandItem) != null)
                {
                    item.Text = this.IsMenuBarVisible ? LocalizeRibbonText.Instance["ID_RB4986"] : LocalizeRibbonText.Instance["ID_RB4985"];
                }
            }
        }
        
        [DefaultValue(true)]
        public bool IsBelowRibbonCommandVisible
        {
            get
            {
                return ValueForBoolean["Toolbar_mbIsBelowRibbonCommandVisible"];
            }
            set
            {
                ValueForBoolean["Toolbar_mbIsBelowRibbonCommandVisible"] = value;
            }
        }

        /// <summary>
        /// Shows or hides the show-menu-bar entry in CustomizeCommands. The entry is looked up by
        /// ShowMenuBarCommandId on each change, so nothing happens if it is no longer there.
        /// </summary>
        [DefaultValue(true)]
        public bool IsShowMenuBarCommandVisible
        {
            get
            {
                return ValueForBoolean["Toolbar_mbIsShowMenuBarCommandVisible"];
            }
            set
            {
                if (ValueForBoolean["Toolbar_mbIsShowMenuBarCommandVisible"] == value)
                {
                    return;
                }

                ValueForBoolean["Toolbar_mbIsShowMenuBarCommandVisible"] = value;
                RibbonCommandItem showMenuBarCommand;
                if ((showMenuBarCommand = this.CustomizeCommands.Find(ShowMenuBarCommandId) as RibbonCommandItem) != null)
                {
                    showMenuBarCommand.IsVisible = value;
                }
            }
        }

        public static readonly string DefaultCommandsPropertyName = "DefaultCommands";
        /// <summary>
        /// Flag mask of built-in commands to show. A change runs RebuildStandardCommands: each
        /// newly included command is appended to Items and the standard list, and each excluded one
        /// is removed from both. The buttons themselves stay in the default-command dictionary.
        /// Example: changing from New|Open|Save|Undo|Redo to New|Save removes Open, Undo and Redo
        /// from both collections.
        /// </summary>
        [DefaultValue(QuickAccessStandardCommands.All)]
        [PublicApi]
        public QuickAccessStandardCommands DefaultCommands
        {
            get
            {
                return ValueForQuickAccessStandardCommands["Toolbar_mIncludedDefaultCommands"];
            }
            set
            {
                if (ValueForQuickAccessStandardCommands["Toolbar_mIncludedDefaultCommands"] == value)
                {
                    return;
                }

                ValueForQuickAccessStandardCommands["Toolbar_mIncludedDefaultCommands"] = value;
                RebuildStandardCommands();
            }
        }

        /// <summary>
        /// Exposes the standard-item list as an enumeration; CustomizeVisibilityItems returns the
        /// same collection instance.
        /// </summary>
        [PublicApi]
        public IEnumerable<RibbonItem> StandardCommands { get { return ValueForValidatingRibbonItemCollection["Toolbar_mStandardItems"]; } }

        [PublicApi]
        public override RibbonItemCollection CustomizeVisibilityItems { get { return ValueForValidatingRibbonItemCollection["Toolbar_mStandardItems"]; } }

        public static readonly string PersistenceOverridePropertyName = "PersistenceOverride";

        /// <summary>
        /// When set, GetObjectFromCookie and GetCookieForObject delegate to it entirely instead of
        /// searching this toolbar's items.
        /// </summary>
        [DefaultValue(null)]
        public IPersistentObjectSource PersistenceOverride
        {
            get
            {
                return ValueForIPersistentObjectSource["Toolbar_mPersistenceOverride"];
            }
            set
            {
                if (ValueForIPersistentObjectSource["Toolbar_mPersistenceOverride"] == value)
                {
                    return;
                }

                ValueForIPersistentObjectSource["Toolbar_mPersistenceOverride"] = value;
                this.NotifyPropertyChanged(PersistenceOverridePropertyName);
            }
        }

        internal static string PositionQuickAccessToolBarCommandId { get { return "ID_PositionQATCommand"; } }
        public static string ShowMenuBarCommandId { get { return "ID_ShowMenuBarCommand"; } }
        internal static string RemoveFromQATMenuPickId { get { return "ID_RemoveFromQATMenuPick"; } }
        internal static string AddSeparatorMenuPickId { get { return "ID_AddSeparatorMenuPick"; } }
        public static readonly string ShareButtonId = "AcShare";

        /// <summary>
        /// Maps one built-in command to the fixed Id given to its button; ReplaceStandardItem
        /// relies on the new button carrying this same Id. Any value other than the five listed,
        /// including a combination of flags, throws ArgumentException.
        /// </summary>
        [PublicApi]
        public static string StandardCommandId(QuickAccessStandardCommands commandId)
        {
            switch (commandId)
            {
                case QuickAccessStandardCommands.New:
                    {
                        return "ID_New";
                    }
                case QuickAccessStandardCommands.Open:
                    {
                        return "ID_Open";
                    }
                case QuickAccessStandardCommands.Save:
                    {
                        return "ID_Save";
                    }
                case QuickAccessStandardCommands.Undo:
                    {
                        return "ID_Undo";
                    }
                case QuickAccessStandardCommands.Redo:
                    {
                        return "ID_Redo";
                    }
                default:
                    throw new ArgumentException("command");
            }
        }

        /// <summary>
        /// Order matters here. The default buttons and the show-menu-bar command are created first.
        /// Every default button is then added to both Items and the standard list, whatever
        /// DefaultCommands holds. Only afterwards are layout, theme and the stored undo, redo and
        /// visibility flags set.
        /// </summary>
        [PublicApi]
        [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes")]
        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        public QuickAccessToolBarSource()
            : base()
        {
            // The defaults must exist before the loop below adds them to Items and the standard
            // list. CreateShowMenuBarCommand treats a missing HostService as a hidden menu
            // bar.
            this.CreateDefaultStandardCommands();
            this.CreateCustomizeCommands();

            foreach (RibbonItem item in ValueForQASCRibbonItemDic["Toolbar_mDefaultCommands"].Values)
            {
                this.Items.Add(item);
                ValueForValidatingRibbonItemCollection["Toolbar_mStandardItems"].Add(item);
            }
            this.Id = "QuickAccessToolBar";
            this.Height = 24;
            this.CustomizeCaption = LocalizeRibbonText.Instance["ID_RB3006"];
            this.AreKeyTipsSupported = true;
            // '>' is the overflow button's key tip; numbered tips for items come from
            // GenerateKeyTip.
            this.OverflowButton.KeyTip = ">";
            this.OverflowButton.Id = msOverflowButtonId;
            this.Theme = ToolBarThemes.DarkQuickAccessToolBar;
            this.MarginThickness = new Thickness(5, 1, 0, 1);

            ValueForBoolean["Toolbar_mbMultipleUndo"] = true;
            ValueForBoolean["Toolbar_mbMultipleRedo"] = true;
            ValueForBoolean["Toolbar_mbIsShowMenuBarCommandVisible"] = true;
            ValueForBoolean["Toolbar_mbIsBelowRibbonCommandVisible"] = true;
            ValueForThickness["Toolbar_mQATBorderAero"] = new Thickness(0, 0, 1, 0);
            // The handler is called for every ComponentManager property change and filters on the
            // location property name itself.
            ComponentManager.PropertyChanged += this.ComponentManager_PropertyChanged;
        }

        /// <summary>
        /// Reacts only to QuickAccessToolBarLocation changes. The stored location command's label
        /// offers the opposite placement: above the ribbon it shows the 'below' resource text. The
        /// border becomes the Aero thickness only when the toolbar is above the ribbon and
        /// mIsVistaCompositionEnabled is true; every other case gets no border.
        /// </summary>
        private void ComponentManager_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName != "QuickAccessToolBarLocation")
            {
                return;
            }

            bool isAboveTheRibbon = ComponentManager.QuickAccessToolBarLocation == QuickAccessToolBarLocation.AboveRibbon;

            ValueForRibbonCommandItem["Toolbar_mShowAboveRibbonItem"].Text = isAboveTheRibbon
                ? ComponentManager.Resources["QAT_ShowBelowRibbon"] as string
                : ComponentManager.Resources["QAT_ShowAboveRibbon"] as string;

            if (isAboveTheRibbon)
            {
                ChangeBorder(mIsVistaCompositionEnabled ? QuickAccessToolBarBorders.QATBorderAero : QuickAccessToolBarBorders.NoBorder);
            }
            else
            {
                ChangeBorder(QuickAccessToolBarBorders.NoBorder);
            }
        }

        /// <summary>
        /// Copies one of two stored thickness values into BorderThickness; any other enum value
        /// leaves the current border unchanged.
        /// </summary>
        internal void ChangeBorder(QuickAccessToolBarBorders border)
        {
            switch (border)
            {
                case QuickAccessToolBarBorders.NoBorder:
                    this.BorderThickness = ValueForThickness["Toolbar_mNoBorder"];
                    break;
                case QuickAccessToolBarBorders.QATBorderAero:
                    this.BorderThickness = ValueForThickness["Toolbar_mQATBorderAero"];
                    break;
            }
        }
  

        /// <summary>
        /// Returns null rather than throwing when the key is absent, for example for a combined
        /// flag value, which is never a dictionary key.
        /// </summary>
        [PublicApi]
        public RibbonItem FindStandardCommand(QuickAccessStandardCommands commandId)
        {
            RibbonItem item = null;
            ValueForQASCRibbonItemDic["Toolbar_mDefaultCommands"].TryGetValue(commandId, out item);
            return item;
        }

        /// <summary>
        /// Only a RibbonCommandItem can take a handler here; a missing button or any other item
        /// type throws ArgumentException.
        /// </summary>
        public void SetStandardCommand(QuickAccessStandardCommands commandId, ICommand command)
        {
            RibbonCommandItem ribbonCommandItem = this.FindStandardCommand(commandId) as RibbonCommandItem;
            if (ribbonCommandItem == null)
            {
                throw new ArgumentException("Standard command item cannot be found", "commandId");
            }

            ribbonCommandItem.CommandHandler = command;
        }

        /// <summary>
        /// Swaps a built-in button for newItem in the dictionary, the standard list and Items, each
        /// at the old position. Returns false only when no button exists for commandId. newItem
        /// must carry the same Id (see StandardCommandId), or the call throws before anything
        /// changes. The old button's visibility is carried over, so a hidden Undo stays hidden
        /// after switching MultipleUndo.
        /// </summary>
        public bool ReplaceStandardItem(QuickAccessStandardCommands commandId, RibbonItem newItem)
        {
            bool result = false;
            RibbonItem item = this.FindStandardCommand(commandId);

            if (item == null)
            {
                return result;
            }

            if (newItem.Id != item.Id)
            {
                throw new ArgumentException("command id of newItem does not match id of existing standard item");
            }

            result = true;
            newItem.IsVisible = item.IsVisible;

            ValueForQASCRibbonItemDic["Toolbar_mDefaultCommands"][commandId] = newItem;
            // If the old button was excluded by DefaultCommands, only the dictionary changes,
            // because ReplaceItem skips collections that do not hold it.
            ReplaceItem(ValueForValidatingRibbonItemCollection["Toolbar_mStandardItems"], item, newItem);
            ReplaceItem(this.Items, item, newItem);
            return result;
        }

        /// <summary>
        /// Appends item to the end of Items and the standard list. Null and any of the five
        /// built-in buttons are rejected; built-ins are controlled through DefaultCommands instead.
        /// </summary>
        [PublicApi]
        public void AddStandardItem(RibbonItem item)
        {
            if (item == null)
            {
                throw new ArgumentNullException("item");
            }

            // Cannot add any of the default commands as a standard command
            foreach (RibbonItem test in ValueForQASCRibbonItemDic["Toolbar_mDefaultCommands"].Values)
            {
                if (test == item)
                {
                    throw new ArgumentException("item cannot have be a default command for the quick access toolbar");
                }
            }

            this.Items.Add(item);
            ValueForValidatingRibbonItemCollection["Toolbar_mStandardItems"].Add(item);
        }

        /// <summary>
        /// Inserts item at a standard-list position and at the matching position in Items, which
        /// may also hold non-standard items. Example: with standard list [New, Open, Save] and
        /// Items [New, X, Open, Save], index 1 resolves to Items.IndexOf(Open) = 2, so item lands
        /// just before Open in both collections.
        /// </summary>
        public void InsertStandardItem(int index, RibbonItem item)
        {
            if (item == null)
            {
                throw new ArgumentNullException("item");
            }

            // index == Count is allowed by this check and appends the item.
            if (index > ValueForValidatingRibbonItemCollection["Toolbar_mStandardItems"].Count)
            {
                throw new ArgumentOutOfRangeException("index");
            }

            // Get the index of the standard item
            int itemIndex;

            // Cannot add any of the default commands as a standard command
            foreach (RibbonItem test in ValueForQASCRibbonItemDic["Toolbar_mDefaultCommands"].Values)
            {
                if (test == item)
                {
                    throw new ArgumentException("item cannot have be a default command for the quick access toolbar");
                }
            }

            itemIndex = index == ValueForValidatingRibbonItemCollection["Toolbar_mStandardItems"].Count ? this.Items.Count : this.Items.IndexOf(ValueForValidatingRibbonItemCollection["Toolbar_mStandardItems"][index]);
            this.Items.Insert(itemIndex, item);
            ValueForValidatingRibbonItemCollection["Toolbar_mStandardItems"].Insert(index, item);
        }

        /// <summary>
        /// Inserts item just before the given built-in button in the standard list, by finding the
        /// button's position and delegating to the index overload. An unknown commandId throws.
        /// </summary>
        public void InsertStandardItem(QuickAccessStandardCommands commandId, RibbonItem item)
        {
            RibbonItem commandItem = this.FindStandardCommand(commandId);
            if (commandItem == null)
            {
                throw new ArgumentException("Standard command item cannot be found", "commandId");
            }

            int itemIndex = ValueForValidatingRibbonItemCollection["Toolbar_mStandardItems"].IndexOf(commandItem);
            this.InsertStandardItem(itemIndex, item);
        }

        /// <summary>
        /// Removes a user-added item from the standard list and from Items. The item must already
        /// be in the standard list, and built-in buttons are refused; those are dropped by clearing
        /// their flag in DefaultCommands.
        /// </summary>
        [PublicApi]
        public void RemoveStandardItem(RibbonItem item)
        {
            if (item == null)
            {
                throw new ArgumentNullException("item");
            }

            if (ValueForValidatingRibbonItemCollection["Toolbar_mStandardItems"].IndexOf(item) == -1)
            {
                throw new ArgumentException("Cannot find item in the standard item collection!", "item");
            }

            if (ValueForQASCRibbonItemDic["Toolbar_mDefaultCommands"].ContainsValue(item))
            {
                throw new ArgumentException("Cannot remove a default command from the quick access toolbar!", "item");
            }

            ValueForValidatingRibbonItemCollection["Toolbar_mStandardItems"].Remove(item);
            this.Items.Remove(item);
        }

        /// <summary>
        /// Copies base state with the in-copy flag set, so the insert and clear guards stay quiet.
        /// For another quick access source it then copies settings through the setters, which
        /// rebuild or replace buttons. Finally it overwrites the standard list and the default
        /// dictionary. The collections are copied last so they win over what the setters produced.
        /// </summary>
        [PublicApi]
        public override void CopyFrom(ToolBarSource toolBarSource)
        {
            ValueForBoolean["Toolbar_mbInCopyFrom"] = true;
            base.CopyFrom(toolBarSource);
            ValueForBoolean["Toolbar_mbInCopyFrom"] = false;

            QuickAccessToolBarSource quickAccessToolBarSource;
            if ((quickAccessToolBarSource = toolBarSource as QuickAccessToolBarSource) != null)
            {
                this.MultipleRedo = quickAccessToolBarSource.MultipleRedo;
                this.MultipleUndo = quickAccessToolBarSource.MultipleUndo;
                this.DefaultCommands = quickAccessToolBarSource.DefaultCommands;
                this.IsShowMenuBarCommandVisible = quickAccessToolBarSource.IsShowMenuBarCommandVisible;
                this.IsMenuBarVisible = quickAccessToolBarSource.IsMenuBarVisible;

                CopyCollection(ValueForValidatingRibbonItemCollection["Toolbar_mStandardItems"], quickAccessToolBarSource.ValueForValidatingRibbonItemCollection["Toolbar_mStandardItems"]);
                CopyCollection(ValueForQASCRibbonItemDic["Toolbar_mDefaultCommands"], quickAccessToolBarSource.ValueForQASCRibbonItemDic["Toolbar_mDefaultCommands"]);
            }
        }

        /// <summary>
        /// Extends the base context menu for a right-clicked item. Any item other than the
        /// customize button gets a remove entry, and non-separators also get an add-separator
        /// entry. A customize entry is appended when HasCustomizeCommand is true. Each new menu
        /// item passes itself as CommandParameter to a fresh QuickAccessToolBarCommandHandler.
        /// </summary>
        public override RibbonCommandItemCollection GetContextMenuContent(RibbonItem item)
        {
            RibbonCommandItemCollection commandItems = base.GetContextMenuContent(item);
            if (item != null && !(item is ToolBarCustomizeButton))
            {
                RibbonMenuItem removeFromQATCommand = new RibbonMenuItem();
                removeFromQATCommand.Text = LocalizeRibbonText.Instance["ID_RB4990"];
                removeFromQATCommand.Id = RemoveFromQATMenuPickId;
                removeFromQATCommand.CommandParameter = removeFromQATCommand;
                removeFromQATCommand.CommandHandler = new QuickAccessToolBarCommandHandler();
                commandItems.Add(removeFromQATCommand);
            }

            if (item != null && !(item is ToolBarCustomizeButton) && !(item is RibbonSeparator))
            {
                RibbonMenuItem addSeparatorCommand = new RibbonMenuItem();
                addSeparatorCommand.Text = LocalizeRibbonText.Instance["ID_RB4991"];
                addSeparatorCommand.Id = AddSeparatorMenuPickId;
                addSeparatorCommand.CommandParameter = addSeparatorCommand;
                addSeparatorCommand.CommandHandler = new QuickAccessToolBarCommandHandler();
                commandItems.Add(addSeparatorCommand);
            }

            if (HasCustomizeCommand)
            {
                RibbonMenuItem customizeQATCommand = new RibbonMenuItem();
                // Copies the configured customize command when there is one; otherwise it builds
                // one from the customize Id and the global command handler. Text is overwritten in
                // both cases.
                if (this.CustomizeCommand != null)
                {
                    customizeQATCommand.CopyFrom(this.CustomizeCommand);
                }
                else
                {
                    customizeQATCommand.Id = ToolBarCustomizeMenu.CustomizeCommandId;
                    customizeQATCommand.CommandHandler = ComponentManager.CommandHandler;
                }
                customizeQATCommand.Text = "QUICKCUI";
                commandItems.Add(customizeQATCommand);
            }
            return commandItems;
        }

        /// <summary>
        /// Writes the MENUBAR system variable as 1 or 0 when a host is present, then sets
        /// IsMenuBarVisible, which also relabels the show-menu-bar command. Without a host only the
        /// local state changes.
        /// </summary>
        public void ShowMenuBar(RibbonMenuItem menuItem, bool isVisible)
        {
            if (ComponentManager.HostService != null)
            {
                ComponentManager.HostService.SetSystemVariable("MENUBAR", isVisible ? 1 : 0);
            }
            this.IsMenuBarVisible = isVisible;
        }

        /// <summary>
        /// Numbers visible, non-separator items in Items order across both the main and the
        /// overflow panel, but overrides tips only on items in the requested panel. Because the
        /// counter advances for every counted item, an item keeps the same tip whichever panel is
        /// processed. Example: Items [A, separator, B, hidden C, D] number A as 0, B as 1 and D as
        /// 2, giving '1', '2' and '3'. With a null toolBar nothing is overridden.
        /// </summary>
        internal override void ApplyToolBarKeyTip(ToolBarControl toolBar, bool isOverflowPanel)
        {
            int index = 0;
            foreach (RibbonItem item in this.Items)
            {
                if (item.IsVisible && !(item is RibbonSeparator))
                {
                    if (toolBar != null && isOverflowPanel == toolBar.OverflowItems.Contains(item))
                    {
                        item.OverrideKeyTip(this.GenerateKeyTip(index));
                    }
                    ++index;
                }
            }
        }

        /// <summary>
        /// Flips the global location; any value other than AboveRibbon becomes AboveRibbon.
        /// </summary>
        internal static void ToggleQuickAccessToolBarLocation()
        {
            if (ComponentManager.QuickAccessToolBarLocation == QuickAccessToolBarLocation.AboveRibbon)
            {
                ComponentManager.QuickAccessToolBarLocation = QuickAccessToolBarLocation.BelowRibbon;
            }
            else
            {
                ComponentManager.QuickAccessToolBarLocation = QuickAccessToolBarLocation.AboveRibbon;
            }
        }

        /// <summary>
        /// Restores the DefaultCommands mask first, through the setter, so buttons are rebuilt. It
        /// then reads the StandardItems child list and resolves each cookie through
        /// ComponentManager, skipping cookies that resolve to nothing or to a non-RibbonItem. Base
        /// state is applied last with the in-copy flag set, so the duplicate-Id and default-removal
        /// guards do not reject restored items.
        /// </summary>
        [SuppressMessage("Microsoft.Usage", "CA1814:PreferJaggedArraysOverMultidimensional", MessageId = "Body")]
        internal override void ApplyState(XmlFiler xmlFiler, bool fromRibbonContext)
        {
            // intValue starts as the current mask, so an absent attribute leaves DefaultCommands
            // unchanged.
            int intValue = (int)this.DefaultCommands;
            if (xmlFiler.ReadInt("DefaultCommands", ref intValue))
            {
                this.DefaultCommands = (QuickAccessStandardCommands)intValue;
            }

            // Each Push is paired with a Pop, so the filer is back at the toolbar's node when
            // base.ApplyState runs.
            xmlFiler.PushCurrentNode();
            if (xmlFiler.MoveToNode("StandardItems"))
            {
                // Count only gates the read; the list is built from however many child nodes
                // exist.
                int itemCount = 0;
                if (xmlFiler.ReadInt("Count", ref itemCount))
                {
                    xmlFiler.PushCurrentNode();
                    if (xmlFiler.MoveToFirstChild())
                    {
                        ValidatingRibbonItemCollection loadedCollection = new ValidatingRibbonItemCollection();
                        do
                        {
                            string cookie = xmlFiler.CurrentNodeCookie;
                            if (!string.IsNullOrEmpty(cookie))
                            {
                                RibbonItem item;
                                if ((item = ComponentManager.GetObjectFromCookie(cookie) as RibbonItem) != null)
                                {
                                    loadedCollection.Add(item);
                                }
                            }

                        } while (xmlFiler.MoveToNextSibling());

                        // The standard list is replaced only when StandardItems has at least one
                        // child; a node without children keeps the current list.
                        ValueForValidatingRibbonItemCollection["Toolbar_mStandardItems"] = loadedCollection;
                    }
                    xmlFiler.PopCurrentNode();
                }
            }
            xmlFiler.PopCurrentNode();

            ValueForBoolean["Toolbar_mbInCopyFrom"] = true;
            base.ApplyState(xmlFiler, fromRibbonContext);
            ValueForBoolean["Toolbar_mbInCopyFrom"] = false;
        }

        /// <summary>
        /// Writes base state, then DefaultCommands, then a StandardItems node. The old node's
        /// children are removed, or the node is created, before a Count and one cookie child per
        /// standard item are written. Push and Pop restore the filer's position afterwards.
        /// </summary>
        [SuppressMessage("Microsoft.Usage", "CA1814:PreferJaggedArraysOverMultidimensional", MessageId = "Body")]
        internal override void CaptureState(XmlFiler xmlFiler)
        {
            base.CaptureState(xmlFiler);
            xmlFiler.PushCurrentNode();
            xmlFiler.WriteInt("DefaultCommands", (int)this.DefaultCommands);
            if (xmlFiler.MoveToNode("StandardItems"))
            {
                xmlFiler.CurrentNode.RemoveAll();
            }
            else
            {
                xmlFiler.CreateNode("StandardItems");
            }
            xmlFiler.WriteInt("Count", ValueForValidatingRibbonItemCollection["Toolbar_mStandardItems"].Count);
            foreach (RibbonItem item in this.StandardCommands)
            {
                this.CaptureStandardItemState(xmlFiler, item);
            }
            xmlFiler.PopCurrentNode();
        }

        /// <summary>
        /// Runs after base validation. Outside CopyFrom and ApplyState, it rejects an item whose Id
        /// equals, by ordinal comparison, the Id of any entry already in the standard list.
        /// </summary>
        protected override void OnCanInsertItem(object sender, ValidateItemEventArgs e)
        {
            base.OnCanInsertItem(sender, e);
            e.ThrowException();

            if (!e.IsValid || ValueForBoolean["Toolbar_mbInCopyFrom"])
            {
                return;
            }

            RibbonItem newItem = e.Item as RibbonItem;
            foreach (RibbonItem standardItem in ValueForValidatingRibbonItemCollection["Toolbar_mStandardItems"])
            {
                if (string.CompareOrdinal(standardItem.Id, newItem?.Id) == 0)
                {
                    throw new ArgumentException("A standard item with the Id [" + newItem?.Id + "] already exists in the collection!");
                }
            }
        }

        protected override void OnCanRemoveItem(object sender, ValidateItemEventArgs e)
        {
            base.OnCanRemoveItem(sender, e);
            e.ThrowException();
        }

        /// <summary>
        /// Outside CopyFrom and ApplyState, clearing is refused while any built-in button is still
        /// in Items.
        /// </summary>
        protected override void OnCanClearItems(object sender, ValidateItemEventArgs e)
        {
            base.OnCanClearItems(sender, e);
            e.ThrowException();

            if (!e.IsValid || ValueForBoolean["Toolbar_mbInCopyFrom"])
            {
                return;
            }

            // Cannot remove the default commands from the Collection
            foreach (RibbonItem item in ValueForQASCRibbonItemDic["Toolbar_mDefaultCommands"].Values)
            {
                if (this.Items.Contains(item))
                {
                    throw new InvalidOperationException("Cannot remove default command " + item.Id + ".");
                }
            }
        }

        /// <summary>
        /// Refills the dictionary with a fresh button for each of the five commands. The dictionary
        /// is cleared first, so TransferDefaultCommandHandler inside each Create call finds no
        /// earlier button, and the new buttons start without a handler.
        /// </summary>
        private void CreateDefaultStandardCommands()
        {
            ValueForQASCRibbonItemDic["Toolbar_mDefaultCommands"].Clear();
            ValueForQASCRibbonItemDic["Toolbar_mDefaultCommands"].Add(QuickAccessStandardCommands.New, this.CreateNewCommand());
            ValueForQASCRibbonItemDic["Toolbar_mDefaultCommands"].Add(QuickAccessStandardCommands.Open, this.CreateOpenCommand());
            ValueForQASCRibbonItemDic["Toolbar_mDefaultCommands"].Add(QuickAccessStandardCommands.Save, this.CreateSaveCommand());
            ValueForQASCRibbonItemDic["Toolbar_mDefaultCommands"].Add(QuickAccessStandardCommands.Undo, this.CreateUndoCommand(this.MultipleUndo));
            ValueForQASCRibbonItemDic["Toolbar_mDefaultCommands"].Add(QuickAccessStandardCommands.Redo, this.CreateRedoCommand(this.MultipleRedo));
        }

        /// <summary>
        /// Builds the New button with its fixed Id, localized text and 16 and 32 pixel icons, then
        /// copies the handler of any existing New button.
        /// </summary>
        private RibbonItem CreateNewCommand()
        {
            RibbonButton newCommand = new RibbonButton()
            {
                Id = StandardCommandId(QuickAccessStandardCommands.New),
                Text = LocalizeRibbonText.Instance["ID_RB1684"],
                Image = LoadRibbonIcon.Instance["ZWRC_NEW_16"],
                LargeImage = LoadRibbonIcon.Instance["ZWRC_NEW_32"]
            };
            this.TransferDefaultCommandHandler(QuickAccessStandardCommands.New, newCommand);
            return newCommand;
        }

        /// <summary>
        /// Same pattern as CreateNewCommand, for Open.
        /// </summary>
        private RibbonItem CreateOpenCommand()
        {
            RibbonButton openCommand = new RibbonButton()
            {
                Id = StandardCommandId(QuickAccessStandardCommands.Open),
                Text = LocalizeRibbonText.Instance["ID_RB1687"],
                Image = LoadRibbonIcon.Instance["ZWRC_OPEN_16"],
                LargeImage = LoadRibbonIcon.Instance["ZWRC_OPEN_32"]
            };
            this.TransferDefaultCommandHandler(QuickAccessStandardCommands.Open, openCommand);
            return openCommand;
        }

        /// <summary>
        /// Same pattern as CreateNewCommand, for Save.
        /// </summary>
        private RibbonItem CreateSaveCommand()
        {
            RibbonButton saveCommand = new RibbonButton()
            {
                Id = StandardCommandId(QuickAccessStandardCommands.Save),
                Text = LocalizeRibbonText.Instance["ID_RB1776"],
                Image = LoadRibbonIcon.Instance["ZWRC_SAVE_16"],
                LargeImage = LoadRibbonIcon.Instance["ZWRC_SAVE_32"]
            };
            this.TransferDefaultCommandHandler(QuickAccessStandardCommands.Save, saveCommand);
            return saveCommand;
        }

        /// <summary>
        /// Multiple-undo mode uses a QuickAccessUndoButton created disabled; single mode uses a
        /// plain RibbonButton. Either way the Id is the Undo standard Id, which lets
        /// ReplaceStandardItem accept it, and the current Undo button's handler is copied across.
        /// </summary>
        private RibbonItem CreateUndoCommand(bool bMultipleUndo)
        {
            RibbonButton undoCommand;
            if (bMultipleUndo)
            {
                undoCommand = new QuickAccessUndoButton();
                undoCommand.IsEnabled = false;
            }
            else
            {
                undoCommand = new RibbonButton();
            }
            undoCommand.Id = StandardCommandId(QuickAccessStandardCommands.Undo);
            undoCommand.Text = LocalizeRibbonText.Instance["ID_RB1742"];
            undoCommand.Image = LoadRibbonIcon.Instance["ZWRC_UNDO_16"];
            undoCommand.LargeImage = LoadRibbonIcon.Instance["ZWRC_UNDO_32"];
            this.TransferDefaultCommandHandler(QuickAccessStandardCommands.Undo, undoCommand);
            return undoCommand;
        }

        /// <summary>
        /// Redo counterpart of CreateUndoCommand.
        /// </summary>
        private RibbonItem CreateRedoCommand(bool bMultipleRedo)
        {
            RibbonButton redoCommand;
            if (bMultipleRedo)
            {
                redoCommand = new QuickAccessRedoButton();
                redoCommand.IsEnabled = false;
            }
            else
            {
                redoCommand = new RibbonButton();
            }
            redoCommand.Id = StandardCommandId(QuickAccessStandardCommands.Redo);
            redoCommand.Text = LocalizeRibbonText.Instance["ID_RB1736"];
            redoCommand.Image = LoadRibbonIcon.Instance["ZWRC_REDO_16"];
            redoCommand.LargeImage = LoadRibbonIcon.Instance["ZWRC_REDO_32"];
            this.TransferDefaultCommandHandler(QuickAccessStandardCommands.Redo, redoCommand);
            return redoCommand;
        }

        /// <summary>
        /// Copies the handler from the button currently stored for command when that button is a
        /// RibbonCommandItem; otherwise targetItem is left unchanged.
        /// </summary>
        private void TransferDefaultCommandHandler(QuickAccessStandardCommands command, RibbonButton targetItem)
        {
            RibbonCommandItem standardItem;
            if ((standardItem = this.FindStandardCommand(command) as RibbonCommandItem) != null)
            {
                targetItem.CommandHandler = standardItem.CommandHandler;
            }
        }

        /// <summary>
        /// Checks each of the five commands against the mask in a fixed order, so newly included
        /// commands are appended in the order New, Open, Save, Undo, Redo.
        /// </summary>
        private void RebuildStandardCommands()
        {
            this.RebuildStandardCommand(QuickAccessStandardCommands.New);
            this.RebuildStandardCommand(QuickAccessStandardCommands.Open);
            this.RebuildStandardCommand(QuickAccessStandardCommands.Save);
            this.RebuildStandardCommand(QuickAccessStandardCommands.Undo);
            this.RebuildStandardCommand(QuickAccessStandardCommands.Redo);
        }

        /// <summary>
        /// Tests membership with a bitwise AND. With mask New|Save and commandId Open, result is 0,
        /// not Open, so Open counts as excluded. An included command missing from the standard list
        /// (matched by Id) is appended to Items and the list. An excluded command present in the
        /// list is removed from both; otherwise nothing changes.
        /// </summary>
        [SuppressMessage("d_LongMethod", "LongMethodDetector", Justification = "It's just a comment and spacing issue.")]
        private void RebuildStandardCommand(QuickAccessStandardCommands commandId)
        {
            RibbonItem item = this.FindStandardCommand(commandId);

            if (item == null)
            {
                throw new ArgumentException("RibbonCommandItem cannot be null", "commandId");
            }

            QuickAccessStandardCommands result = ValueForQuickAccessStandardCommands["Toolbar_mIncludedDefaultCommands"] & commandId;

            bool commandIndefaults = (result == commandId);
            bool commandInSourceCollection = (ValueForValidatingRibbonItemCollection["Toolbar_mStandardItems"].Find(item.Id) != null);

            if (commandIndefaults)
            {
                // Verify that the command is in the ItemCollection
                if (commandInSourceCollection)
                {
                    return;
                }

                this.Items.Add(item);
                ValueForValidatingRibbonItemCollection["Toolbar_mStandardItems"].Add(item);
                return;
            }

            if (commandInSourceCollection)
            {
                ValueForValidatingRibbonItemCollection["Toolbar_mStandardItems"].Remove(item);
                this.Items.Remove(item);
            }
        }

        /// <summary>
        /// Inserts a separator right after the item the context menu was opened on, doing nothing
        /// if there is no target or it is no longer in Items. Example: a target at index 2 gives a
        /// separator at index 3.
        /// </summary>
        internal void AddSeparatorAfterTargetItem()
        {
            if (this.MenuTargetRibbonItem == null || !this.Items.Contains(this.MenuTargetRibbonItem))
            {
                return;
            }

            int targetItemIndex = this.Items.IndexOf(this.MenuTargetRibbonItem);
            this.AddSeparatorByItemIndex(targetItemIndex + 1);
        }

        /// <summary>
        /// Standard items are hidden rather than removed, so they stay in the list that
        /// CustomizeVisibilityItems exposes and can be shown again; any other item is removed from
        /// Items.
        /// </summary>
        internal void RemoveTargetItemFromQAT()
        {
            if (this.MenuTargetRibbonItem == null || !this.Items.Contains(this.MenuTargetRibbonItem))
            {
                return;
            }

            if (ValueForValidatingRibbonItemCollection["Toolbar_mStandardItems"].Contains(this.MenuTargetRibbonItem))
            {
                // use IsVisible property for standard items
                this.MenuTargetRibbonItem.IsVisible = false;
                return;
            }

            this.Items.Remove(this.MenuTargetRibbonItem);
        }

        private void CreateCustomizeCommands()
        {
            this.CustomizeCommands.Add(CreateShowMenuBarCommand());
        }

        /// <summary>
        /// Reads the host's MENUBAR system variable, stores whether it is positive straight into
        /// the backing value without a change notification, and picks the command's label from
        /// that.
        /// </summary>
        private RibbonCommandItem CreateShowMenuBarCommand()
        {
            RibbonCommandItem item = new RibbonCommandItem();
            short menubarValue = ComponentManager.HostService != null ? (short)ComponentManager.HostService.GetSystemVariable("MENUBAR") : (short)0;
            ValueForBoolean["Toolbar_mbIsMenuBarVisible"] = (menubarValue > 0);
            item.Text = ValueForBoolean["Toolbar_mbIsMenuBarVisible"] ? LocalizeRibbonText.Instance["ID_RB4986"] : LocalizeRibbonText.Instance["ID_RB4985"];
            item.Id = ShowMenuBarCommandId;
            item.CommandHandler = new QuickAccessToolBarCommandHandler();
            return item;
        }

        /// <summary>
        /// Key tips by position: indexes 0 to 8 give '1' to '9'. Indexes 9 to 17 give '09' down to
        /// '01' (9 -&gt; '09', 17 -&gt; '01'). From 18 on, '0' is followed by a letter counting up
        /// from 'A' (18 -&gt; '0A', 19 -&gt; '0B').
        /// </summary>
        private string GenerateKeyTip(int index)
        {
            if (index <= 8)
            {
                return (index + 1).ToString(CultureInfo.InvariantCulture);
            }

            if (index <= 17)
            {
                return "0" + (18 - index).ToString(CultureInfo.InvariantCulture);
            }

            return "0" + ((char)('A' + index - 18)).ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Replaces oldItem in place, keeping its index; a collection without oldItem is left
        /// unchanged.
        /// </summary>
        private void ReplaceItem(RibbonItemCollection items, RibbonItem oldItem, RibbonItem newItem)
        {
            int itemIndex = items.IndexOf(oldItem);
            if (itemIndex >= 0)
            {
                items[itemIndex] = newItem;
            }
        }

        /// <summary>
        /// Writes one StandardItem child holding the item's ComponentManager cookie. Push and Pop
        /// return the filer to its previous node, so the next item is written at the same level.
        /// </summary>
        internal virtual void CaptureStandardItemState(XmlFiler xmlFiler, RibbonItem item)
        {
            xmlFiler.PushCurrentNode();
            xmlFiler.CreateNode("StandardItem", ComponentManager.GetCookieForObject(item));
            xmlFiler.PopCurrentNode();
        }

        /// <summary>
        /// Resolves a cookie to an item. When PersistenceOverride is set it answers alone;
        /// otherwise the standard list is searched before the default dictionary, and null is
        /// returned if neither matches. An empty cookie throws ArgumentNullException just as null
        /// does.
        /// </summary>
        public object GetObjectFromCookie(string cookie)
        {
            if (String.IsNullOrEmpty(cookie))
            {
                throw new ArgumentNullException("cookie");
            }

            if (PersistenceOverride != null)
            {
                return PersistenceOverride.GetObjectFromCookie(cookie);
            }

            foreach (RibbonItem standardItem in StandardCommands)
            {
                if (standardItem.Cookie == cookie)
                {
                    return standardItem;
                }
            }

            foreach (RibbonItem defaultItem in ValueForQASCRibbonItemDic["Toolbar_mDefaultCommands"].Values)
            {
                if (defaultItem.Cookie == cookie)
                {
                    return defaultItem;
                }
            }

            return null;
        }

        /// <summary>
        /// Reverse of GetObjectFromCookie, matching by reference. Anything that is not a RibbonItem
        /// or is not held here yields null, unless PersistenceOverride answers.
        /// </summary>
        public string GetCookieForObject(object obj)
        {
            if (PersistenceOverride != null)
            {
                return PersistenceOverride.GetCookieForObject(obj);
            }

            if (obj is RibbonItem)
            {
                foreach (RibbonItem standardItem in StandardCommands)
                {
                    if (standardItem == obj)
                    {
                        return standardItem.Cookie;
                    }
                }

                foreach (RibbonItem defaultItem in ValueForQASCRibbonItemDic["Toolbar_mDefaultCommands"].Values)
                {
                    if (defaultItem == obj)
                    {
                        return defaultItem.Cookie;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Replaces target's contents with source's items, so both end up holding the same
        /// instances.
        /// </summary>
        private void CopyCollection(RibbonItemCollection target, RibbonItemCollection source)
        {
            target.Clear();
            foreach (RibbonItem item in source)
            {
                target.Add(item);
            }
        }

        /// <summary>
        /// Dictionary version: clears target, then copies every key with its item.
        /// </summary>
        private void CopyCollection(Dictionary<QuickAccessStandardCommands, RibbonItem> target, Dictionary<QuickAccessStandardCommands, RibbonItem> source)
        {
            target.Clear();
            foreach (var key in source.Keys)
            {
                target.Add(key, source[key]);
            }
        }
    }
}
