/*
 * Edits the shape folder and image folder paths of the logo library preferences through two path
 * controls. The constructor fills both controls from the shared preferences object, and
 * UpdatePreferences copies both selected paths back into that same object; nothing here saves it.
 */
using Talrotro.OfficeTools.Infrastructure.Preferences;
using Talrotro.OfficeTools.Infrastructure.UI.Contracts;
using System.Windows.Controls;

namespace Talrotro.OfficeTools.Preferences.Views
{
  /// <summary>
  /// Defines the interaction logic for LogoLibraryPreferencesView.
  /// </summary>
  public partial class LogoLibraryPreferencesView : UserControl, IPreferenceView
  {
    #region Constructors

    /// <summary>
    /// Creates a new LogoLibraryPreferencesView.
    /// </summary>
    public LogoLibraryPreferencesView()
    {
      Title = "Logo Library";

      InitializeComponent();
      LogoLibraryPreferences logoLibraryPreferences = PreferencesManager.Instance.Preferences.LogoLibraryPreferences;
      shapeFolderPath.SelectedPath = logoLibraryPreferences.ShapeFolderPath;
      imageFolderPath.SelectedPath = logoLibraryPreferences.ImageFolderPath;
    }

    #endregion //Constructors

    #region Public Methods

    #region IPreferenceView

    /// <summary>
    /// Gets and sets the window title.
    /// </summary>
    public string Title { get; set; }

    /// <summary>
    /// The selected paths are written back as they stand; there is no check here that the folders
    /// exist.
    /// </summary>
    public void UpdatePreferences()
    {
      LogoLibraryPreferences logoLibraryPreferences = PreferencesManager.Instance.Preferences.LogoLibraryPreferences;
      logoLibraryPreferences.ShapeFolderPath = shapeFolderPath.SelectedPath;
      logoLibraryPreferences.ImageFolderPath = imageFolderPath.SelectedPath;
    }

    #endregion //IPreferenceView

    #endregion //Public Methods
  }
}
