/*
 * Shows the link manager options as checkboxes loaded from the shared preferences, then applies
 * registry settings that can hide or lock some of them. UpdatePreferences copies every checkbox
 * back, including ones that are hidden or disabled.
 */
using Talrotro.OfficeTools.Infrastructure.Preferences;
using Talrotro.OfficeTools.Infrastructure.UI.Contracts;
using Talrotro.Util;
using System.Windows;
using System.Windows.Controls;

namespace Talrotro.OfficeTools.Preferences.Views
{
  /// <summary>
  /// Defines the interaction logic for LinkManagerPreferencesView.
  /// </summary>
  public partial class LinkManagerPreferencesView : UserControl, IPreferenceView
  {


    #region Constructors

    /// <summary>
    /// Creates a new LinkManagerPreferencesView.
    /// </summary>
    public LinkManagerPreferencesView()
    {
      Title = "Link Manager";

      InitializeComponent();
      LinkManagerPreferences linkManagerPreferences = PreferencesManager.Instance.Preferences.LinkManagerPreferences;

      hideFormAfterCompletion.IsChecked = linkManagerPreferences.HideFormAfterCompletion;
      simpleViewNoThumbnails.IsChecked = linkManagerPreferences.SimpleViewNoThumbnails;
      enforceFileMaskMatching.IsChecked = linkManagerPreferences.EnforceFileMaskMatching;

      // The two version options are set from one flag as opposites, and only useVersion2 is read
      // back when saving.
      useVersion1.IsChecked = !linkManagerPreferences.UseVersion2;
      useVersion2.IsChecked = linkManagerPreferences.UseVersion2;
      
      disableShapeCaching.IsChecked = linkManagerPreferences.DisableEmfCache;
      alwaysUpdateFromCurrent.IsChecked = linkManagerPreferences.AlwaysUpdateFromCurrent;

      // Hiding the option does not change its checked value, which is still saved.
      if (ApiRegistrySettings.LinkManagerHideUpdateFromCurrentOption.Value)
      {
        alwaysUpdateFromCurrent.Visibility = Visibility.Hidden;
      }

      // A non-empty x86 path hides the whole version panel, but the version choice is still
      // written back.
      if (ApiRegistrySettings.OfficeToolsX86Path != null && ApiRegistrySettings.OfficeToolsX86Path.Length > 0 )
      {
        VersionPanel.Visibility = Visibility.Hidden;
      }
      
      //still honor registry key if set to force the option off (checked)
      if (ApiRegistrySettings.LinkManagerIsDisabledForEmfCache.Value)
      {
        disableShapeCaching.IsChecked = true;
        disableShapeCaching.IsEnabled = false;
      }

      // A second registry flag forces the same checkbox checked and disabled, so either flag alone
      // locks it.
      if (ApiRegistrySettings.LinkManagerisDisabledForV2ShutdownEvents.Value)
      {
        disableShapeCaching.IsChecked = true;
        disableShapeCaching.IsEnabled = false;
      }
    }

    #endregion //Constructors

    #region Public Methods

    #region IPreferenceView

    /// <summary>
    /// Gets and sets the window title.
    /// </summary>
    public string Title { get; set; }

    /// <summary>
    /// Each value comes from IsChecked.Value, so the saved state matches the boxes as the
    /// constructor and the registry overrides left them.
    /// </summary>
    public void UpdatePreferences()
    {
      LinkManagerPreferences linkManagerPreferences = PreferencesManager.Instance.Preferences.LinkManagerPreferences;
      linkManagerPreferences.HideFormAfterCompletion = hideFormAfterCompletion.IsChecked.Value;
      linkManagerPreferences.SimpleViewNoThumbnails = simpleViewNoThumbnails.IsChecked.Value;
      linkManagerPreferences.EnforceFileMaskMatching = enforceFileMaskMatching.IsChecked.Value;
      linkManagerPreferences.UseVersion2 = useVersion2.IsChecked.Value;
      linkManagerPreferences.DisableEmfCache = disableShapeCaching.IsChecked.Value;
      linkManagerPreferences.AlwaysUpdateFromCurrent = alwaysUpdateFromCurrent.IsChecked.Value;

    }

    #endregion //IPreferenceView

    #endregion //Public Methods
  }
}
