using System.Windows.Media;
using Talrotro.OfficeTools.Infrastructure.UI.Contracts;

namespace Talrotro.OfficeTools.Infrastructure.UI.Controls
{
    /// <summary>
    /// A named colour of a <see cref="ColorPicker"/>.
    /// </summary>
    public class ColorInfo : IColorInfo
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ColorInfo"/> class.
        /// </summary>
        /// <param name="name">The name shown in the picker.</param>
        /// <param name="color">The colour.</param>
        public ColorInfo(string name, Color color)
        {
            Name = name;
            Color = color;
            Brush = new SolidColorBrush(color);
            Brush.Freeze();
        }

        /// <summary>Gets the name shown in the picker.</summary>
        public string Name { get; private set; }

        /// <summary>Gets the colour.</summary>
        public Color Color { get; private set; }

        /// <summary>Gets the brush that paints the colour's swatch.</summary>
        public SolidColorBrush Brush { get; private set; }
    }
}
