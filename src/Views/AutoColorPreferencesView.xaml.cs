/*
 * Lets the user pick the formula, constant and link colors used by auto color, converting between
 * the integer colors kept in the preferences and the picker's color info. The constructor reads
 * all three integers, switches the pickers to Office 2003 style for versions below 12, then
 * selects the decoded colors. UpdatePreferences encodes the pickers' colors back into the same
 * shared preferences object, with red in the low byte and blue in the high byte.
 */
using Talrotro.OfficeTools.Infrastructure;
using Talrotro.OfficeTools.Infrastructure.Common.Extensions;
using Talrotro.OfficeTools.Infrastructure.Office;
using Talrotro.OfficeTools.Infrastructure.Preferences;
using Talrotro.OfficeTools.Infrastructure.Preferences.AutoColor;
using Talrotro.OfficeTools.Infrastructure.UI.Contracts;
using Talrotro.OfficeTools.Infrastructure.UI.Controls;
using System;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using Extensions = Talrotro.OfficeTools.Infrastructure.Common.Extensions.Extensions;

namespace Talrotro.OfficeTools.Preferences.Views
{
  public partial class AutoColorPreferencesView : UserControl, IPreferenceView
  {
    public readonly double OfficeVersion;

    public AutoColorPreferencesView( double version )
    {
      OfficeVersion = version;
      Title = "Auto Color";

      InitializeComponent();

      AutoColorPalletes autoColorPalletes = PreferencesManager.Instance.Preferences.AutoColorPreferences;

      // The pickers are switched to 2003 style before any color is selected.
      if ( OfficeVersion < 12 )
      {
        formulaColorPicker.MakeOffice2003();
        constantColorPicker.MakeOffice2003();
        linkColorPicker.MakeOffice2003();
      }

      formulaColorPicker.SelectedColor = GetColorInfo( autoColorPalletes.FormulaColor );
      constantColorPicker.SelectedColor = GetColorInfo( autoColorPalletes.ConstantColor );
      linkColorPicker.SelectedColor = GetColorInfo( autoColorPalletes.LinkColor );
    }

    /// <summary>
    /// Splits the integer as blue * 65536 + green * 256 + red; for example, 1056816 gives b = 16, g
    /// = 32 and r = 48. Any exception during decoding or lookup returns the picker's no-color value
    /// instead.
    /// </summary>
    public static IColorInfo GetColorInfo( int colorInt )
    {
      try
      {
        int b = ( colorInt / 65536 );
        int g = ( colorInt - ( 65536 * b ) ) / 256;
        int r = colorInt - ( b * 65536 + g * 256 );
        var c = Color.FromRgb( ( byte )r, ( byte )g, ( byte )b );

        return ColorPicker.GetColorInfo( c.ToString() );
      }
      catch
      {
        return ColorPicker._NoColorInfo;
      }
    }

    /// <summary>
    /// Takes the last six hex digits of the color's string form, which drops alpha, and packs them
    /// as red + green * 256 + blue * 65536; for example, "#FF102030" gives 16 + 8192 + 3145728 =
    /// 3153936. On any exception it logs and returns 0, the same value as black.
    /// </summary>
    public static int GetColorInt( IColorInfo colorInfo )
    {
      try
      {
        string rgb = colorInfo.Color.ToString();
        int red = int.Parse( rgb.Substring( rgb.Length - 6, 2 ), System.Globalization.NumberStyles.HexNumber );
        int green = int.Parse( rgb.Substring( rgb.Length - 4, 2 ), System.Globalization.NumberStyles.HexNumber );
        int blue = int.Parse( rgb.Substring( rgb.Length - 2, 2 ), System.Globalization.NumberStyles.HexNumber );

        int colorIntValue = red + ( ( green * 256 ) + ( blue * 65536 ) ); //You can also use << bit shift operator in place of * multiplication operator
        return colorIntValue;
      }
      catch( Exception ex )
      {
        ex.Log( MethodBase.GetCurrentMethod() );
        return 0;
      }
    }

    /// <summary>
    /// This only changes the in-memory preferences object; nothing here saves it.
    /// </summary>
    public void UpdatePreferences()
    {
      AutoColorPalletes autoColorPalletes = PreferencesManager.Instance.Preferences.AutoColorPreferences;
      autoColorPalletes.FormulaColor = GetColorInt( formulaColorPicker.SelectedColor );
      autoColorPalletes.ConstantColor = GetColorInt( constantColorPicker.SelectedColor );
      autoColorPalletes.LinkColor = GetColorInt( linkColorPicker.SelectedColor );
    }

    public string Title { get; set; }
  }
}
