using System;
using System.Windows.Controls;

using Talrotro.OfficeTools.Infrastructure.Preferences;

namespace Talrotro.OfficeTools.Preferences.Views
{
    /// <summary>
    /// Interaction logic for SlideLibraryPreferencesView.xaml
    /// </summary>
    public partial class SlideLibraryPreferencesView : UserControl, IPreferenceView
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="SlideLibraryPreferencesView"/> class.
        /// </summary>
        public SlideLibraryPreferencesView()
        {
            // The saved folders are loaded into the controls once, after InitializeComponent has
            // created them.
            Title = "Slide Library";
            
            InitializeComponent();

            var slideLibraryPreferences = PreferencesManager.Instance.Preferences.SlideLibraryPreferences;
            templateFolderPath.SelectedPath = slideLibraryPreferences.TemplateFolderPath;
            presentationsFolderPath.SelectedPath = slideLibraryPreferences.PresentationFolderPath;
        }

        #region IPreferenceView Members
        /// <summary>
        /// Returns title of the preference
        /// </summary>
        /// <value>
        /// The title.
        /// </value>
        public String Title { get; set; }

        /// <summary>
        /// Updates the preferences.
        /// </summary>
        public void UpdatePreferences()
        {
            // This only changes the preferences in memory; PreferenceView saves them after every
            // tab has been updated.
            SlideLibraryPreferences slidePreferences = PreferencesManager.Instance.Preferences.SlideLibraryPreferences;
            slidePreferences.TemplateFolderPath = templateFolderPath.SelectedPath;
            slidePreferences.PresentationFolderPath = presentationsFolderPath.SelectedPath;
        }
        #endregion
    }
}
