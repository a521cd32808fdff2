// Stand-in for the ModernWpf theming library (NuGet package ModernWpfUI, which no registry here
// serves). It holds only what this program calls: ApplicationTheme, ThemeManager.Current and its
// settable ApplicationTheme. Setting the theme really switches the application's colours by
// putting dark or light brushes under the SystemColors keys in Application.Current.Resources.
using System.Windows;
using System.Windows.Media;

namespace ModernWpf
{
    public enum ApplicationTheme
    {
        Light,
        Dark
    }

    public class ThemeManager
    {
        private ApplicationTheme applicationTheme = ApplicationTheme.Light;

        public static ThemeManager Current { get; } = new ThemeManager();

        public ApplicationTheme ApplicationTheme
        {
            get { return this.applicationTheme; }
            set
            {
                this.applicationTheme = value;
                bool dark = value == ApplicationTheme.Dark;
                Brush back = dark ? new SolidColorBrush(Color.FromRgb(32, 32, 32)) : Brushes.White;
                Brush control = dark ? new SolidColorBrush(Color.FromRgb(45, 45, 45)) : SystemColors.ControlBrush;
                Brush text = dark ? Brushes.White : Brushes.Black;
                ResourceDictionary resources = Application.Current.Resources;
                resources[SystemColors.WindowBrushKey] = back;
                resources[SystemColors.ControlBrushKey] = control;
                resources[SystemColors.MenuBrushKey] = control;
                resources[SystemColors.MenuBarBrushKey] = control;
                resources[SystemColors.WindowTextBrushKey] = text;
                resources[SystemColors.ControlTextBrushKey] = text;
                resources[SystemColors.MenuTextBrushKey] = text;
            }
        }
    }
}

namespace ModernWpf.Controls
{
}
