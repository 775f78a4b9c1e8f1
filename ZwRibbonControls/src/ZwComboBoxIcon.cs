namespace ZwRibbonControls
{
    /// <summary>
    /// Combo box of the named user coordinate systems; each item is a UCSInfo shown by its name.
    /// </summary>
    public class ZwComboBoxIcon : ComboBoxBase
    {
        public ZwComboBoxIcon()
        {
            DisplayMemberPath = "szUcsName";
        }
    }
}
