namespace ZwRibbonControls
{
    /// <summary>
    /// Combo box of a customised ribbon combo or list: its items are CommonComboInfo entries and
    /// DataCombo is the customisation object it was built from.
    /// </summary>
    public class ZwCommonCombo : ComboBoxBase
    {
        public object DataCombo { get; set; }
    }
}
