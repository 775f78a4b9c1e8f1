/*
 * Holds two UI options: a flag for hiding the part view and part tree, kept only in memory, and a
 * prompt-to-save flag whose start value comes from the application settings. Each option can be
 * reached through a property or through a Get/Set method pair. Only SetPromptSaveCommand writes
 * back to the settings store, so a value set through the PromptSaveCommand property alone is lost
 * when the program ends.
 */
namespace Welmedor.PartBuilder.Ctrl.CommonValues
{
    public class WelmedorCommonValues
    {
        /// <summary>
        /// Kinds of dimension text, numbered 0 to 9 with no gaps.
        /// </summary>
        public enum DIMTEXTTYPE
        {
            LENGTH_TEXT = 0,
            DIAMETTRIC_TEXT = 1,
            RADIAL_TEXT = 2,
            LWDIAMETTRIC_TEXT = 3,
            BALLDIAM_TEXT = 4,
            SAMBLE_TEXT = 5,
            ANGLE_TEXT = 6,
            ARCLENGTH_TEXT = 7,
            ORDINATE_TEXT = 8,
            OTHERTEXT_TEXT = 9
        }
        /// <summary>
        /// The one backing field for both the ShowPartAndPartTree property and the
        /// Get/SetHidePartAndPartTree pair, so every one of these names reads and writes the same
        /// value, which starts as false.
        /// </summary>
        bool hidePartAndPartTree;
        /// <summary>
        /// 是否隐藏零件与零件导航
        /// </summary>
        public bool ShowPartAndPartTree
        {
            get { return hidePartAndPartTree; }
            set { hidePartAndPartTree = value; }
        }
        /// <summary>
        /// 获取是否隐藏零件与零件导航
        /// </summary>
        /// <returns>是否隐藏零件与零件导航</returns>
        public bool GetHidePartAndPartTree()
        {
            return ShowPartAndPartTree;
        }
        /// <summary>
        /// 设置是否隐藏零件与零件导航
        /// </summary>
        public void SetHidePartAndPartTree(bool hide)
        {
            ShowPartAndPartTree = hide;
        }
        /// <summary>
        /// Read from Setting1 once, when the instance is created; later changes to the setting do
        /// not update this property.
        /// </summary>
        public bool PromptSaveCommand { get; set; } = Properties.Settings.Default.Setting1;

        public bool GetPromptSaveCommand()
        {
            return PromptSaveCommand;
        }
        /// <summary>
        /// Updates the property and the Setting1 setting, then saves the settings so that the next
        /// instance starts with this value.
        /// </summary>
        public void SetPromptSaveCommand(bool save)
        {
            PromptSaveCommand = save;
            Properties.Settings.Default.Setting1 = save;
            Properties.Settings.Default.Save();
        }
    }
}
