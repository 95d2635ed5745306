using System.Windows.Media;

namespace Talrotro.OfficeTools.Infrastructure.UI.Contracts
{
    /// <summary>
    /// A colour offered by a colour picker.
    /// </summary>
    public interface IColorInfo
    {
        /// <summary>
        /// Gets the colour.
        /// </summary>
        Color Color { get; }
    }
}
