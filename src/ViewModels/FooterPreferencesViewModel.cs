using System.Collections.Specialized;
using System.Linq;
using Talrotro.OfficeTools.Infrastructure.Office.Contracts;
using Talrotro.OfficeTools.Infrastructure.Preferences;

namespace Talrotro.OfficeTools.Preferences.ViewModels
{
    /// <summary>
    /// Represents the viewmodel for footers
    /// </summary>
    public class FooterPreferencesViewModel : TOCPreferencesViewModel
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="FooterPreferencesViewModel"/> class.
        /// </summary>
        /// <param name="app">The app.</param>
        /// <param name="powerPointComponent"> </param>
        public FooterPreferencesViewModel(Microsoft.Office.Interop.PowerPoint.Application app, IPowerPointComponent powerPointComponent)
            : base(app, powerPointComponent)
        {
        }

        /// <summary>
        /// Initializes this instance.
        /// </summary>
        protected override void Initialize()
        {
            var preferences = PreferencesManager.Instance.Preferences.SlideFooterPreferences;
            SelectedPath = preferences.SourceFilePath;
            // The saved SlideIndex is 1-based and is converted here to a 0-based index into Items;
            // the stored preference object keeps the 1-based value, and UpdatePreferences stores
            // the selection by adding 1.
            int slideIndex = preferences.SlideIndex;
            if (slideIndex > 0)
            {
                slideIndex = slideIndex - 1;
            }

            if (SelectedSlide != null)
            {
                // An index beyond the slides now in the file leaves the slide unselected rather
                // than throwing.
                if (SelectedSlide.Items.Count > slideIndex)
                {
                    SelectedSlide.Selection = SelectedSlide.Items[slideIndex];
                }
            }

            Shape1Name = preferences.ShapeName;
            if (SelectedShape1 != null)
            {
                // Shapes are matched by name; the first shape with that name is chosen.
                var shapeSelection = SelectedShape1.Items.Where(item => item.Name == preferences.ShapeName).FirstOrDefault();
                if( shapeSelection != null)
                {
                    SelectedShape1.Selection = shapeSelection;
                }
                else
                {
                    // Wait for items collection to get populated
                    NotifyCollectionChangedEventHandler itemsCollectionChanged = null;
                    // The handler removes itself only after a match is found; if no shape ever has
                    // that name, it stays attached for the life of the collection.
                    itemsCollectionChanged = (s, e) =>
                        {
                            shapeSelection = SelectedShape1.Items.Where(item => item.Name == preferences.ShapeName).FirstOrDefault();
                            if( shapeSelection != null)
                            {
                                SelectedShape1.Selection = shapeSelection;
                                SelectedShape1.Items.CollectionChanged -= itemsCollectionChanged;
                            }
                        };
                    SelectedShape1.Items.CollectionChanged += itemsCollectionChanged;
                }
            }
        }

        /// <summary>
        /// Updates the preferences.
        /// </summary>
        public override void UpdatePreferences()
        {
            var preferences = PreferencesManager.Instance.Preferences.SlideFooterPreferences;
            preferences.SourceFilePath = SelectedPath;
            preferences.ShapeName = Shape1Name;

            if (SelectedSlide != null && SelectedSlide.Selection != null)
            {
                // The index is saved 1-based: the first slide, at index 0, is stored as 1.
                preferences.SlideIndex = SelectedSlide.Items.IndexOf(SelectedSlide.Selection) + 1;
            }

            if (SelectedShape1 != null)
            {
                if (SelectedShape1.Selection != null)
                {
                    // A selected shape's name takes precedence over the typed name assigned above.
                    preferences.ShapeName = SelectedShape1.Selection.Name;
                }
            }
        }
    }
}
