namespace Talrotro.OfficeTools.Infrastructure.Preferences.AutoColor
{
    /// <summary>
    /// The Auto Color palette: the font colours given to formulas, constants and links, as Office
    /// colour integers (red in the low byte, blue in the high byte).
    /// </summary>
    public class AutoColorPalletes
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="AutoColorPalletes"/> class: black formulas,
        /// blue constants, green links.
        /// </summary>
        public AutoColorPalletes()
        {
            FormulaColor = 0x000000;
            ConstantColor = 0xFF0000;
            LinkColor = 0x008000;
        }

        /// <summary>Gets or sets the colour of formulas.</summary>
        public int FormulaColor { get; set; }

        /// <summary>Gets or sets the colour of constants.</summary>
        public int ConstantColor { get; set; }

        /// <summary>Gets or sets the colour of links to other sheets or workbooks.</summary>
        public int LinkColor { get; set; }
    }
}
