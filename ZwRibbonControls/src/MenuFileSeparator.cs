namespace ZwRibbonControls
{
    /// <summary>
    /// Header row of the recent and open file lists: the group it starts and its text. It has no
    /// file information, which is how the row templates tell it from a file.
    /// </summary>
    public class MenuFileSeparator
    {
        public int Index { get; set; }
        public string TypeName { get; set; }
    }
}
