#region

using System;
using System.Diagnostics.CodeAnalysis;
using System.Windows.Controls;

using Talrotro.OfficeTools.Infrastructure.Preferences;

#endregion

namespace Talrotro.OfficeTools.Preferences.Views
{
    /// <summary>
    /// Interaction logic for ShapeLibraryPreferencesView.xaml
    /// </summary>
    public partial class ShapeLibraryPreferencesView : UserControl, IPreferenceView
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ShapeLibraryPreferencesView"/> class.
        /// </summary>
        public ShapeLibraryPreferencesView()
        {
            // Title is set before InitializeComponent; the folder controls only exist after it, so
            // they are filled afterwards.
            Title = "Shape Library";

            InitializeComponent();
            var shapeLibraryPreferences = PreferencesManager.Instance.Preferences.ShapeLibraryPreferences;

            shapeFolderPath.SelectedPath = shapeLibraryPreferences.ShapeFolderPath;
            imageFolderPath.SelectedPath = shapeLibraryPreferences.ImageFolderPath;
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
            // The shared preferences object is changed in place; nothing is written to disk until
            // PreferenceView calls SavePreferences.
            ShapeLibraryPreferences shapePreferences = PreferencesManager.Instance.Preferences.ShapeLibraryPreferences;
            shapePreferences.ShapeFolderPath = shapeFolderPath.SelectedPath;
            shapePreferences.ImageFolderPath = imageFolderPath.SelectedPath;
        }
        #endregion
    }
}
