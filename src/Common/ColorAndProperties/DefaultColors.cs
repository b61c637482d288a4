using System.Windows;
using System.Windows.Media;

namespace Dorderex.InstrumentLink.Common.ColorAndProperties
{
    /// <summary>
    /// Colours that controls go back to after a highlight.
    /// </summary>
    public static class DefaultColors
    {
        public static Brush defaultColorComboBox()
        {
            return SystemColors.ControlBrush;
        }
    }
}
