using Talrotro.OfficeTools.Infrastructure;
using Talrotro.OfficeTools.Infrastructure.Preferences;
using Talrotro.OfficeTools.Infrastructure.UI.Contracts;
using System.Windows.Controls;

namespace Talrotro.OfficeTools.Preferences.Views
{
  /// <summary>
  /// Defines the interaction logic for DocumentPreferencesView.
  /// </summary>
  public partial class DocumentPreferencesView : UserControl, IPreferenceView
  {
    #region Constructors

    /// <summary>
    /// Creates a new DocumentPreferencesView.
    /// </summary>
    public DocumentPreferencesView()
    {
      // InitializeComponent must run before the folder control is touched, or documentsFolderPath
      // is still null.
      InitializeComponent();
      DocumentPreferences documentPreferences = PreferencesManager.Instance.Preferences.DocumentPreferences;
      documentsFolderPath.SelectedPath = documentPreferences.DocumentPath;
    }

    #endregion  //Constructors

    #region Public Methods

    #region IView

    /// <summary>
    /// Gets and sets the window title.
    /// </summary>
    public string Title { get; set; }

    /// <summary>
    /// Writes the selected folder straight into the shared preferences object; nothing is persisted
    /// here, so saving is left to whoever owns PreferencesManager.
    /// </summary>
    public void UpdatePreferences()
    {
      PreferencesManager.Instance.Preferences.DocumentPreferences.DocumentPath = documentsFolderPath.SelectedPath;
    }

    #endregion //IView

    #endregion //Public Methods
  }
}
