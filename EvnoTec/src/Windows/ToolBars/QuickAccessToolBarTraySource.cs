/*
 * Wraps a single QuickAccessToolBarSource in a toolbar tray. The constructor creates one and adds
 * it as the first item, and Source reads it back. Insert and set validation admit only
 * QuickAccessToolBarSource objects whose Id is not already in the tray.
 */
namespace EvnoTec.Windows.ToolBars
{
    using Internal.Windows.ToolBars;

    [PublicApi]
    public class QuickAccessToolBarTraySource : ToolBarTraySource
    {
        /// <summary>
        /// Returns null if the first item is not a QuickAccessToolBarSource.
        /// </summary>
        [PublicApi]
        public QuickAccessToolBarSource Source
        {
            get
            {
                return this.Items[0] as QuickAccessToolBarSource;
            }
        }

        [PublicApi]
        public QuickAccessToolBarTraySource()
            : base(1, 0)
        {
            QuickAccessToolBarSource source = new QuickAccessToolBarSource();
            this.Items.Add(source);
            Theme = ToolBarThemes.DarkQuickAccessToolBar;
        }

        protected override void OnCanInsertItem(object sender, ValidateItemEventArgs e)
        {
            base.OnCanInsertItem(sender, e);
            e.ThrowException();
            if (e.IsValid)
            {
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
        /// Throws for a wrong type or a duplicate Id; callers run it only after base validation
        /// found the item valid.
        /// </summary>
        private void ValidateSource(ValidateItemEventArgs e)
        {
            QuickAccessToolBarSource newItem = e.Item as QuickAccessToolBarSource;
            if (newItem == null)
            {
                throw new System.ArgumentException("The toolbar tray source is not a QuickAccessToolBarSource object.");
            }

            if (Items.Find(newItem.Id) != null)
            {
                throw new System.ArgumentException("A toolbar tray source with the Id [" + newItem.Id + "] already exists in the collection!");
            }
        }
    }
}
