/*
 * A sealed XAML page whose only logic maps a font size to a small index: 30 becomes 1 and 40
 * becomes 2.
 */
using Windows.UI.Core;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Controls.Primitives;
using Windows.UI.Xaml.Data;
using Windows.UI.Xaml.Input;
using Windows.UI.Xaml.Media;
using Windows.UI.Xaml.Navigation;

namespace GamingCenter3_Cross.Shared.Pages.Settings
{
    public sealed class GamingMonitorView : Page
    {
        private int ConvertFontSize(short fontSize)
        {
            if (fontSize == 30)
            {
                return 1;
            }

            if (fontSize == 40)
            {
                return 2;
            }

            // Every other value, such as 20 or 35, falls through to 0.
            return 0;
        }
    }
}
