/*
 * Displays the panels docked in a ribbon or floating in a frame, and acts as both drag source and
 * drop target for them. A static class handler routes each panel control's begin-drag event to the
 * nearest enclosing list. BeginDrag then either moves a whole floating frame that holds one panel,
 * or hands the source collection to DragDropManager. While a drag passes over a list, OnDragOver
 * runs CanDrop and then DropObject in indicator mode to show where the panels would land. OnDrop
 * commits the move through DragDropManager and records the result in its shared drag state.
 * Whether the list counts as floating is decided by finding an ancestor RibbonPanelFrame, which is
 * cached once found.
 */
using System;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Threading;
using EvnoTec.Internal.Windows;
using EvnoTec.Windows;

namespace EvnoTec.Private.Windows
{
    /**************************************************************************/
    /// <summary>
    /// A list representing the panels that are docked to a ribbon or 
    /// panels that are floating in a floating frame
    /// </summary>
    internal class RibbonPanelList : ItemsControl
    {
        #region PanelList dependency properties

        /// <summary>
        /// Both flags are registered to invalidate measure and arrange on this list and its parent,
        /// so changing them forces a new layout.
        /// </summary>
        public static readonly DependencyProperty IsContextualProperty =
                                DependencyProperty.Register("IsContextual", typeof(bool), typeof(RibbonPanelList),
                                    new FrameworkPropertyMetadata((bool)false,
                                        FrameworkPropertyMetadataOptions.AffectsMeasure |
                                        FrameworkPropertyMetadataOptions.AffectsArrange |
                                        FrameworkPropertyMetadataOptions.AffectsParentMeasure |
                                        FrameworkPropertyMetadataOptions.AffectsParentArrange));
        public static readonly DependencyProperty IsFloatingProperty =
                                DependencyProperty.Register("IsFloating", typeof(bool), typeof(RibbonPanelList),
                                    new FrameworkPropertyMetadata((bool)false,
                                        FrameworkPropertyMetadataOptions.AffectsMeasure |
                                        FrameworkPropertyMetadataOptions.AffectsArrange |
                                        FrameworkPropertyMetadataOptions.AffectsParentMeasure |
                                        FrameworkPropertyMetadataOptions.AffectsParentArrange));
        #endregion

        #region Properties

        /// <summary>
        /// Cache for the ancestor frame lookup. It is filled by the FloatingFrame getter and never
        /// cleared here.
        /// </summary>
        internal RibbonPanelFrame CurFloatingFrame { get; private set; } = default;
        public bool IsFloating
        {
            get
            {
                return (bool)GetValue(IsFloatingProperty);
            }
            set
            {
                SetValue(IsFloatingProperty, value);
            }
        }
        /// <summary>
        /// Walks up the tree on first use. A null result is not cached, so a docked list repeats
        /// the lookup on every access. A null result is what marks the list as docked.
        /// </summary>
        internal RibbonPanelFrame FloatingFrame
        {
            get
            {
                if (CurFloatingFrame == null)
                {
                    CurFloatingFrame = RibbonUtil.GetAncestor(this, typeof(RibbonPanelFrame)) as RibbonPanelFrame;
                }
                return CurFloatingFrame;
            }
        }
        /// <summary>
        /// A docked list, which has no frame, reports Horizontal.
        /// </summary>
        private Orientation FrameOrientation
        {
            get
            {
                if (FloatingFrame == null)
                {
                    return Orientation.Horizontal;
                }
                return FloatingFrame.Orientation;
            }
        }

        /// <summary>
        /// Looked up from the tree on each access. It is null when the list is not under a ribbon
        /// control, and the drag code then skips lock checks and slide-out closing.
        /// </summary>
        internal RibbonControl RibbonControl
        {
            get 
            {
                return RibbonControl.GetParentRibbonControl(this);
            }
        }

        /// <summary>
        /// Accepts ItemsSource either as the collection itself or wrapped in an ICollectionView.
        /// Any other source yields null, and BeginDrag then does nothing.
        /// </summary>
        private RibbonPanelDraggableCollection SourceCollection
        {
            get
            {
                RibbonPanelDraggableCollection sourceCollection = ItemsSource as RibbonPanelDraggableCollection;
                if (sourceCollection == null)
                {
                    ICollectionView collectionView;
                    if ((collectionView = ItemsSource as ICollectionView) != null)
                    {
                        sourceCollection = collectionView.SourceCollection as RibbonPanelDraggableCollection;
                    }
                }
                return sourceCollection;
            }
        }
        #endregion

        #region Public methods

        /**********************************************************************/
        /// <summary>
        /// Constructor
        /// </summary>
        public RibbonPanelList()
        {
            // Without AllowDrop, WPF would not deliver DragOver, DragLeave or Drop to the
            // overrides below.
            AllowDrop = true;
        }

        /**********************************************************************/
        /// <summary>
        /// When the list container is changed
        /// </summary>
        /// <param name="e"></param>
        protected override void OnItemsChanged(NotifyCollectionChangedEventArgs e)
        {
            base.OnItemsChanged(e);
            // Deferred to Render priority so the scan runs after the pending item changes have
            // been laid out, rather than against the containers present at notification time.
            Dispatcher.BeginInvoke(DispatcherPriority.Render, (ThreadStart)delegate() { UpdateFirstVisiblePanel(); });
        }

        #region Update the FirstVisiblePanel.

        /**********************************************************************/
        /// <summary>
        /// Update the FirstVisiblePanel
        /// if the panel is in floating state, then the panel at first will not display the panel header.
        /// </summary>
        internal void UpdateFirstVisiblePanel()
        {
            // Only lists inside a floating frame mark a first visible panel; in a docked list the
            // flags are left untouched.
            if (FloatingFrame == null)
            {
                return;
            }

            PanelListView pl = RibbonUtil.GetDescendantByType(this, typeof(PanelListView)) as PanelListView;
            if (pl == null)
            {
                return;
            }

            // Exactly one control gets true: the first visible one in child order. For example,
            // children [hidden, visible, visible] become false, true, false. If no child is
            // visible, every control is set to false.
            bool bIsFirstVisible = false;
            for (int i = 0; i < pl.Children.Count; i++)
            {
                RibbonPanelControl panelControl = RibbonUtil.GetDescendantByType(pl.Children[i], typeof(RibbonPanelControl)) as RibbonPanelControl;
                if (panelControl != null)
                {
                    if (panelControl.IsVisible && !bIsFirstVisible)
                    {
                        bIsFirstVisible = true;
                        panelControl.IsFirstVisiblePanel = true;
                    }
                    else
                    {
                        panelControl.IsFirstVisiblePanel = false;
                    }
                }
            }
        }
        #endregion
        #endregion

        #region Drag/Drop support

        /// <summary>
        /// A class handler on RibbonPanelControl catches the begin-drag event from every panel
        /// control in the application, not only those inside one list instance.
        /// </summary>
        static RibbonPanelList()
        {
            EventManager.RegisterClassHandler(typeof(RibbonPanelControl), RibbonPanelControl.BeginDragEvent, 
                                 new EventHandler<BeginDragEventArgs>(OnBeginDrag));
        }

        /// <summary>
        /// Panels on a contextual or merged contextual tab may be dragged only when their tab sets
        /// AllowTearOffContextualPanels. A panel with no tab is always draggable.
        /// </summary>
        private static void OnBeginDrag(object sender, BeginDragEventArgs args)
        {
            RibbonPanelControl panelControl = sender as RibbonPanelControl;
            bool isCanDrag = true;
            RibbonPanel panel = panelControl.Panel;
            if (panel?.Tab != null)
            {
                isCanDrag = (!panel.Tab.IsContextualTab && !panel.Tab.IsMergedContextualTab) ||
                        panel.Tab.AllowTearOffContextualPanels;
            }

            if (panelControl != null && isCanDrag)
            {
                // The nearest ancestor list owns the drag. A panel control outside any list is
                // ignored.
                RibbonPanelList list = RibbonUtil.GetAncestor(panelControl, typeof(RibbonPanelList)) as RibbonPanelList;
                list?.BeginDrag(panelControl, args);
            }
        }

        private void BeginDrag(RibbonPanelControl panelCtrl, BeginDragEventArgs args)
        {
            RibbonPanelDraggableCollection sourceCollection = SourceCollection;
            if(sourceCollection == null)
            {
                return;
            }

            // LockDockedPanels blocks dragging non-floating panels, and LockFloatingPanels blocks
            // dragging floating ones. Holding the Control key bypasses both locks.
            if ((RibbonControl != null) && (!RibbonUtil.IsControlKeyPressed) && 
                ((RibbonControl.LockMode & RibbonLockModes.LockDockedPanels) == RibbonLockModes.LockDockedPanels && !panelCtrl.Panel.IsFloating ||
                (RibbonControl.LockMode & RibbonLockModes.LockFloatingPanels) == RibbonLockModes.LockFloatingPanels && panelCtrl.Panel.IsFloating ))
            {
                return;
            }

            // A floating frame holding at most one panel is moved as a whole window instead of
            // tearing the panel off. Its panels' slide-outs are closed first.
            if ((FloatingFrame != null) &&
                (sourceCollection.Count <= 1))
            {
                try
                {
                    foreach (RibbonPanel panel in sourceCollection)
                    {
                        panel.UnpinAndCloseSlideOut();
                    }
                    // DragOrigin is relative to this list. It is converted to screen coordinates
                    // and then into the source frame's coordinates, which DoDragDrop expects.
                    Point sourcePoint = PointToScreen(args.DragOrigin);
                    sourcePoint = sourceCollection.FloatingFrame.PointFromScreen(sourcePoint);
                    FloatingFrame.DoDragDrop(sourcePoint);
                }
                catch (InvalidOperationException) { }
            }
            else
            {
                // Every other case tears panels out via DragDropManager with the whole source
                // collection, after the ribbon's slide-outs are closed.
                if (RibbonControl != null)
                {
                    RibbonControl.UnpinAndCloseSlideOut();
                }
                DragDropManager.DoDragDrop(sourceCollection, panelCtrl, args.DragOrigin);
            }
        }

        /**********************************************************************/
        /// <summary>
        /// Receives the drag over notifications
        /// </summary>
        /// <param name="e"></param>
        protected override void OnDragOver(DragEventArgs e)
        {
            base.OnDragOver(e);

            // The indicator is recomputed on every drag-over, so it follows the cursor. When
            // CanDrop fails, no indicator is added here.
            if (CanDrop(e)) DropObject(e, true);
        }

        /**********************************************************************/
        /// <summary>
        /// Receives the drag leave notifications
        /// </summary>
        /// <param name="e"></param>
        protected override void OnDragLeave(DragEventArgs e)
        {
            base.OnDragLeave(e);

            // DragLeave also fires when the cursor crosses into child elements. Indicators are
            // removed only when the cursor is really outside this list, or when the drop was
            // cancelled.
            Point posCursor = RibbonUtil.GetCursorPosition();

            if (!RibbonUtil.Contains(this, posCursor, -2, -2) ||
                DragDropManager.PanelDragDropState.DropResult == DragDropResult.DropCanceled)
            {
                DragDropManager.RemoveIndicatorPanels();
            }
        }

        /**********************************************************************/
        /// <summary>
        /// Performs drop actions
        /// </summary>
        /// <param name="e"></param>
        protected override void OnDrop(DragEventArgs e)
        {
            base.OnDrop(e);

            if (CanDrop(e))
            {
                // A drop can arrive without a preceding drag-over that placed indicators. The
                // indicator pass is run first in that case so the commit pass has a placement to
                // act on.
                if (!DragDropManager.HasIndicatorPanels)
                {
                    DropObject(e, true);
                }

                DropObject(e, false);

                // Recorded in the shared drag state; OnDragLeave reads DropResult from there too.
                DragDropManager.PanelDragDropState.DropResult = DragDropResult.DropMoved;
            }
        }

        /**********************************************************************/
        /// <summary>
        /// Determine what panels can be dropped
        /// </summary>
        /// <param name="e"></param>
        /// <returns></returns>
        private bool CanDrop(DragEventArgs e)
        {
            // Effects are reset to None up front, so every early return below leaves the drag
            // refused. Handled is set to stop the event from routing on to parents.
            DragDropManager.PanelDragDropState.DropEffect = DragDropEffects.None;

            e.Handled = true;
            e.Effects = DragDropEffects.None;

            IDataObject dataObject = e.Data;
            // Only panel data started by DragDropManager is accepted; other drag data is refused.
            if (dataObject == null ||
                !dataObject.GetDataPresent(DragDropManager.DragFormatPanel) ||
                !DragDropManager.PanelDragDropState.IsDragging)
            {
                return false;
            }

            RibbonPanelCollection dragPanelCollection = dataObject.GetData(DragDropManager.DragFormatPanel) as RibbonPanelCollection;
            if (dragPanelCollection == null || dragPanelCollection.Count < 1)
            {
                return false;
            }

            // if RibbonControl is not the same type will not drag
            if (((RibbonControl is ToolboxControl) != (dragPanelCollection[0].RibbonControl is ToolboxControl)))
            {
                return false;
            }

            // For a floating target, every dragged panel must match the frame on whether it has a
            // tab at all, and on being a toolbox panel exactly when the frame is a
            // ToolBoxPanelFrame.
            if (FloatingFrame != null)
            {
                // When the Tab is a contextual tab, only panels from the same contextual tab can be dragged back.
                foreach (RibbonPanel panel in dragPanelCollection)
                {
                    if ((panel.Tab == null && FloatingFrame.Tab != null) ||
                        (panel.Tab != null && FloatingFrame.Tab == null) ||
                         ((FloatingFrame is ToolBoxPanelFrame) != (panel.RibbonControl is ToolboxControl)))
                    {
                        return false;
                    }
                }
            }

            if (FloatingFrame != null)
            {
                // A frame that is itself being dragged refuses drops onto its own list.
                if (FloatingFrame.IsDragging)
                {
                    // Pervent JIG infinite loop
                    return false;
                }

                // If any dragged panel already sits in this frame, the whole drop is refused.
                foreach (RibbonPanel panel in dragPanelCollection)
                {
                    if (FloatingFrame.Panels.Contains(panel))
                    {
                        // only Dock the panels
                        return false;
                    }
                }
            }

            // Move is set on both the event and the shared state, so the outcome of the final
            // drag-over or drop is visible to DragDropManager.
            e.Effects = DragDropEffects.Move;
            DragDropManager.PanelDragDropState.DropEffect = DragDropEffects.Move;

            return true;
        }

        /// <summary>
        /// Runs in one of two modes. With bAsIndicator true, it computes a target panel and side
        /// and asks DragDropManager to show indicators. With bAsIndicator false, it asks the
        /// manager to add the dropped panels.
        /// </summary>
        private bool DropObject(DragEventArgs e, bool bAsIndicator)
        {
            RibbonPanelCollection dragPanelCollection = e.Data.GetData(DragDropManager.DragFormatPanel) as RibbonPanelCollection;
            if (dragPanelCollection == null)
            {
                return false;
            }

            RibbonPanelDraggableCollection sourceCollection = SourceCollection;
            if (bAsIndicator)
            {
                RibbonPanel destPanel = null;
                FrameworkElement destElement = null;
                // ContainerFromElement maps the hit element to its item container. When the cursor
                // is over a gap that belongs to no container, the nearest element in the
                // PanelListView, found by screen position, is used instead.
                object hit = InputHitTest(e.GetPosition(this));
                if (hit != null)
                {
                    DependencyObject container = ContainerFromElement(hit as DependencyObject);
                    if (container == null)
                    {
                        if (hit is Visual)
                        {
                            PanelListView panelListView = RibbonUtil.GetDescendantByType(hit as Visual, typeof(PanelListView)) as PanelListView;
                            if (panelListView != null)
                            {
                                Point screenPoint = PointToScreen(e.GetPosition(this));
                                container = panelListView.FindClosestElement(screenPoint);
                            }
                        }
                    }
                    if (container != null)
                    {
                        destElement = container as FrameworkElement;
                        // An item that is not a RibbonPanel leaves destPanel null even though
                        // destElement is set.
                        object dropTarget = ItemContainerGenerator.ItemFromContainer(container);
                        destPanel = dropTarget as RibbonPanel;
                    }
                }

                bool bInsertBefore = false;
                if (destElement != null)
                {
                    // The insertion axis comes from the frame when floating, from the ribbon when
                    // docked, and is Horizontal otherwise.
                    Orientation panelOrientation = FloatingFrame != null ? FrameOrientation :
                        RibbonControl != null ? RibbonControl.RibbonOrientation : Orientation.Horizontal;

                    Point posCursor = e.GetPosition(destElement);
                    // The target is split in half along the axis. For example, a horizontal target
                    // 120 wide with the cursor at X 40 gives 40 < 60, so the panels go before it;
                    // at X 80 they go after.
                    if ((panelOrientation == Orientation.Horizontal &&
                         posCursor.X < destElement.ActualWidth / 2) ||
                        (panelOrientation == Orientation.Vertical &&
                         posCursor.Y < destElement.ActualHeight / 2))
                    {
                        bInsertBefore = true;
                    }
                }

                // When nothing was hit, the target panel is passed as null and insert-before stays
                // false.
                DragDropManager.AddIndicatorPanels(sourceCollection,
                                                   dragPanelCollection,
                                                   destElement != null ? destPanel : null,
                                                   bInsertBefore);
            }
            else
            {
                DragDropManager.AddDroppedPanels(dragPanelCollection);
            }

            return true;
        }
        #endregion
    }
}
