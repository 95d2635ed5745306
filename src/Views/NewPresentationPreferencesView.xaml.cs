/*
 * Edits the file name used for new presentations through one path control. The constructor loads
 * it from the shared preferences and UpdatePreferences writes the selected path back.
 */
using Talrotro.OfficeTools.Infrastructure.Preferences;
using Talrotro.OfficeTools.Infrastructure.UI.Contracts;
using System.Windows.Controls;

namespace Talrotro.OfficeTools.Preferences.Views
{
  /// <summary>
  /// Interaction logic for NewPresentationPreferencesView.xaml
  /// </summary>
  public partial class NewPresentationPreferencesView : UserControl, IPreferenceView
  {
    #region Constructors

    /// <summary>
    /// Creates a new NewPresentationPreferencesView.
    /// </summary>
    public NewPresentationPreferencesView()
    {
      Title = "New Presentation";
      InitializeComponent();
      NewPresentationPreferences preferences = PreferencesManager.Instance.Preferences.NewPresentationPreferences;
      filePathControl.SelectedPath = preferences.NewPresentationFilename;
    }
    #endregion //Constructors

    #region Public Methods

    #region IPreferenceView

    /// <summary>
    /// This only updates the in-memory preferences object, with no check on the selected path.
    /// </summary>
    public void UpdatePreferences()
    {
      NewPresentationPreferences preferences = PreferencesManager.Instance.Preferences.NewPresentationPreferences;
      preferences.NewPresentationFilename = filePathControl.SelectedPath;
    }

    /// <summary>
    /// Gets and sets the window title.
    /// </summary>
    public string Title { get; set; }

    #endregion //IPreferenceView

    #endregion //Public Methods
  }
}
