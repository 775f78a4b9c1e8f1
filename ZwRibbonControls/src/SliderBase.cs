using System.Windows.Controls;

namespace ZwRibbonControls
{
    /// <summary>
    /// Base of the ribbon's sliders; the value, range and change event are the Slider's own.
    /// </summary>
    public class SliderBase : Slider
    {
    }
}
