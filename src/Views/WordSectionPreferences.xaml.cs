using System;
using System.Windows.Controls;

using Talrotro.OfficeTools.Preferences.ViewModels;

namespace Talrotro.OfficeTools.Preferences.Views
{
    /// <summary>
    /// Interaction logic for WordSectionPreferences.xaml
    /// </summary>
    public partial class WordSectionPreferences : UserControl, IPreferenceView
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="WordSectionPreferences"/> class.
        /// </summary>
        public WordSectionPreferences()
        {
            // The view model is assigned before the XAML loads, so the bindings find it
            // immediately.
            Title = "Insert Section";
            DataContext = new WordSectionViewModel();
            InitializeComponent();
        }

        /// <summary>
        /// Gets or sets the ViewModel.
        /// </summary>
        /// <value>
        /// The ViewModel.
        /// </value>
        public WordSectionViewModel ViewModel
        {
            get { return (WordSectionViewModel)DataContext; }
            set { DataContext = value; }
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
            ViewModel.UpdatePreferences();
        }
        #endregion
    }
}
