using System.Linq;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Media;
using System.Windows.Shapes;
using Talrotro.OfficeTools.Infrastructure.UI.Contracts;

namespace Talrotro.OfficeTools.Infrastructure.UI.Controls
{
    /// <summary>
    /// A drop-down of colour swatches: the named colours, or the Office 2003 palette.
    /// </summary>
    public class ColorPicker : ComboBox
    {
        /// <summary>
        /// The colour info of no colour, given when there is none to give.
        /// </summary>
        public static readonly IColorInfo _NoColorInfo = new ColorInfo("No Color", Colors.Transparent);

        /// <summary>
        /// The full palette: the named colours.
        /// </summary>
        private static readonly ColorInfo[] _namedColors = typeof(Colors)
            .GetProperties(BindingFlags.Public | BindingFlags.Static)
            .Select(property => new ColorInfo(property.Name, (Color)property.GetValue(null, null)))
            .ToArray();

        /// <summary>
        /// The forty colours of the Office 2003 palette, row by row.
        /// </summary>
        private static readonly string[] _office2003Colors =
        {
            "#000000", "#993300", "#333300", "#003300", "#003366", "#000080", "#333399", "#333333",
            "#800000", "#FF6600", "#808000", "#008000", "#008080", "#0000FF", "#666699", "#808080",
            "#FF0000", "#FF9900", "#99CC00", "#339966", "#33CCCC", "#3366FF", "#800080", "#969696",
            "#FF00FF", "#FFCC00", "#FFFF00", "#00FF00", "#00FFFF", "#00CCFF", "#993366", "#C0C0C0",
            "#FF99CC", "#FFCC99", "#FFFF99", "#CCFFCC", "#CCFFFF", "#99CCFF", "#CC99FF", "#FFFFFF"
        };

        /// <summary>
        /// Initializes a new instance of the <see cref="ColorPicker"/> class with the full palette.
        /// </summary>
        public ColorPicker()
        {
            FrameworkElementFactory swatch = new FrameworkElementFactory(typeof(Rectangle));
            swatch.SetValue(WidthProperty, 14.0);
            swatch.SetValue(HeightProperty, 14.0);
            swatch.SetValue(MarginProperty, new Thickness(0, 0, 5, 0));
            swatch.SetValue(Shape.StrokeProperty, Brushes.Gray);
            swatch.SetBinding(Shape.FillProperty, new Binding("Brush"));
            FrameworkElementFactory name = new FrameworkElementFactory(typeof(TextBlock));
            name.SetBinding(TextBlock.TextProperty, new Binding("Name"));
            FrameworkElementFactory panel = new FrameworkElementFactory(typeof(StackPanel));
            panel.SetValue(StackPanel.OrientationProperty, Orientation.Horizontal);
            panel.AppendChild(swatch);
            panel.AppendChild(name);
            ItemTemplate = new DataTemplate { VisualTree = panel };

            foreach (ColorInfo colorInfo in _namedColors)
            {
                Items.Add(colorInfo);
            }
        }

        /// <summary>
        /// Gets or sets the selected colour; a colour not in the palette is added to it.
        /// </summary>
        public IColorInfo SelectedColor
        {
            get { return SelectedItem as IColorInfo ?? _NoColorInfo; }
            set
            {
                IColorInfo item = Items.OfType<IColorInfo>().FirstOrDefault(colorInfo => colorInfo.Color == value.Color);
                if (item == null)
                {
                    item = value;
                    Items.Add(item);
                }
                SelectedItem = item;
            }
        }

        /// <summary>
        /// Gets the colour info of a colour string, such as #FF0000 or #FFFF0000: the named colour
        /// when there is one.
        /// </summary>
        /// <param name="color">The colour string.</param>
        /// <exception cref="System.FormatException">The string is not a colour.</exception>
        public static IColorInfo GetColorInfo(string color)
        {
            Color value = (Color)ColorConverter.ConvertFromString(color);
            return _namedColors.FirstOrDefault(colorInfo => colorInfo.Color == value) ?? new ColorInfo(color, value);
        }

        /// <summary>
        /// Reduces the palette to the Office 2003 colours.
        /// </summary>
        public void MakeOffice2003()
        {
            Items.Clear();
            foreach (string color in _office2003Colors)
            {
                Items.Add(GetColorInfo(color));
            }
        }
    }
}
