/*
 * Tooltip content for a ribbon command: title, text, expanded text with images, and a help topic.
 */
using System.Collections.Generic;

namespace ZwRibbonBase
{
    public interface IWPFToolTip
    {
        string Title { get; set; }

        string Text { get; set; }
       
        string ExpandText { get; set; }

        List<string> ExpandImages { get; set; }
        
        string HelpTopic { get; set; }
    }
}
