/*
 * Tracks ownership for a set of ribbon panels. When panels are added, each gets this collection as
 * its ParentCollection and the shared FloatingFrame. When panels are removed, those links are
 * cleared only if they still point here. Assigning FloatingFrame also pushes the new frame to
 * every panel already in the collection.
 */
using System.Collections.Specialized;
using EvnoTec.Internal.Windows;
using EvnoTec.Windows;

namespace EvnoTec.Private.Windows
{
    /**************************************************************************/
    /// <summary>
    /// A collection of RibbonPanels
    /// </summary>
    internal class RibbonPanelDraggableCollection : RibbonPanelCollection
    {
        #region Properties

        /// <summary>
        /// Backing value for FloatingFrame. The setter is private, so only the FloatingFrame
        /// property changes it, and that path also updates the panels.
        /// </summary>
        internal RibbonPanelFrame CurFloatingFrame { get; private set; } = default;

        internal RibbonTab Tab { get; set; } = default;

        /// <summary>
        /// The setter updates only the panels present at the time of assignment. Panels added later
        /// get the frame from the change handler instead.
        /// </summary>
        public RibbonPanelFrame FloatingFrame
        {
            get { return CurFloatingFrame; }
            set
            {
                CurFloatingFrame = value;

                foreach (RibbonPanel panel in Items)
                {
                    panel.FloatingFrame = CurFloatingFrame;
                }
            }
        }

        #endregion

        #region Methods

        public RibbonPanelDraggableCollection()
        {
            this.CollectionChanged += OnRibbonPanelDraggableCollectionCollectionChanged;
        }

        protected override void OnCollectionChanged(NotifyCollectionChangedEventArgs e)
        {
            base.OnCollectionChanged(e);

            OnRibbonPanelDraggableCollectionCollectionChanged(this, e);
        }

        /// <summary>
        /// Register and unregister to the collection
        /// </summary>
        private void OnRibbonPanelDraggableCollectionCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (e.OldItems != null)
            {
                foreach (RibbonPanel panel in e.OldItems)
                {
                    // A removed panel that has already been added to another collection points at
                    // that other owner. The comparison leaves that link untouched and clears only
                    // a link back to this collection.
                    if (panel.ParentCollection != null && panel.ParentCollection == this)
                    {
                        panel.ParentCollection = null;
                    }
                    // The same rule applies to the frame: it is cleared only when the panel still
                    // carries this collection's frame.
                    if (panel.FloatingFrame != null && panel.FloatingFrame == FloatingFrame)
                    {
                        panel.FloatingFrame = null;
                    }
                }
            }
            if (e.NewItems != null)
            {
                foreach (RibbonPanel panel in e.NewItems)
                {
                    // Added panels are linked to this collection and its current frame. If
                    // FloatingFrame is null, each added panel's frame is set to null.
                    panel.ParentCollection = this;
                    panel.FloatingFrame = FloatingFrame;
                }
            }
        }

        #endregion
    }
}
