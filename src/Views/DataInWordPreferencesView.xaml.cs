/*
 * Copies the Word data date and number format strings into two text boxes, and UpdatePreferences
 * writes the box text back unchanged, with no format check.
 */
using Talrotro.OfficeTools.Infrastructure.Preferences;
using Talrotro.OfficeTools.Infrastructure.UI.Contracts;
using System.Windows.Controls;

namespace Talrotro.OfficeTools.Preferences.Views
{
  public partial class DataInWordPreferencesView : UserControl, IPreferenceView
  {
    public DataInWordPreferencesView()
    {
      InitializeComponent();

      DataInWordPreferences preferences = PreferencesManager.Instance.Preferences.DataInWordPreferences;
      dateFormat.Text = preferences.DateFormat;
      numberFormat.Text = preferences.NumberFormat;
    }

    public void UpdatePreferences()
    {
      DataInWordPreferences preferences = PreferencesManager.Instance.Preferences.DataInWordPreferences;
      preferences.DateFormat = dateFormat.Text;
      preferences.NumberFormat = numberFormat.Text;
    }

    /// <summary>
    /// Title is never assigned in this class, so it stays null unless a caller sets it.
    /// </summary>
    public string Title { get; set; }
  }
}
