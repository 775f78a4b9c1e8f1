namespace ZwRibbonControls
{
    /// <summary>
    /// Combo box of the transparency modes; each item is a UCSInfo shown by its name.
    /// </summary>
    public class ZwComboBox4Trans : ComboBoxBase
    {
        public ZwComboBox4Trans()
        {
            DisplayMemberPath = "szUcsName";
        }
    }
}
