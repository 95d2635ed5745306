using System;
using System.Windows.Controls;

using Talrotro.OfficeTools.Infrastructure.Office.Contracts;
using Talrotro.OfficeTools.Preferences.ViewModels;

namespace Talrotro.OfficeTools.Preferences.Views
{
    /// <summary>
    /// Interaction logic for TOCPreferencesView.xaml
    /// </summary>
    public partial class TOCPreferencesView: UserControl, IPreferenceView
    {
        /// <summary>
        /// App reference
        /// </summary>
        protected readonly Microsoft.Office.Interop.PowerPoint.Application _app;

        /// <summary>
        /// The PowerPoint component is passed to the view model, which reads the slides and shapes
        /// from it.
        /// </summary>
        protected readonly IPowerPointComponent _powerPointComponent;
        
        /// <summary>
        /// Initializes a new instance of the <see cref="TOCPreferencesView"/> class.
        /// </summary>
        /// <param name="app">The app.</param>
        /// <param name="powerPointComponent"> </param>
        public TOCPreferencesView(Microsoft.Office.Interop.PowerPoint.Application app, IPowerPointComponent powerPointComponent)
        {
            _app = app;
            _powerPointComponent = powerPointComponent;
            // The DataContext is set before InitializeComponent, so the XAML bindings resolve
            // against the view model as soon as they are created.
            CreateViewModel();
            InitializeComponent();
            
            // This view uses only one shape name, so the second row stays hidden; subclasses share
            // this XAML.
            shapeLabel2.Visibility = System.Windows.Visibility.Collapsed;
            shapeTextBox2.Visibility = System.Windows.Visibility.Collapsed;
        }

        /// <summary>
        /// Gets or sets the ViewModel.
        /// </summary>
        /// <value>
        /// The ViewModel.
        /// </value>
        public TOCPreferencesViewModel ViewModel
        {
            get { return (TOCPreferencesViewModel)DataContext; }
            set { DataContext = value; }
        }

        /// <summary>
        /// Creates the view model.
        /// </summary>
        protected virtual void CreateViewModel()
        {
            // Derived views override this to supply their own view model; it runs from the base
            // constructor, before the fields of a subclass are initialised.
            DataContext = new TOCPreferencesViewModel(_app, _powerPointComponent);
        }

        #region IPreferenceView Members
        /// <summary>
        /// Updates the preferences.
        /// </summary>
        public void UpdatePreferences()
        {
            ViewModel.UpdatePreferences();
        }

        /// <summary>
        /// Returns title of the preference
        /// </summary>
        /// <value>
        /// The title.
        /// </value>
        public String Title { get; set; }
        #endregion
    }
}
