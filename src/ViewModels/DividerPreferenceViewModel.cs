/*
 * Loads the section divider preferences into the slide and shape pickers inherited from the table
 * of contents view model, and writes the user's choices back. Initialize runs from the base
 * constructor: it sets the source path first, then restores the saved slide position and the title
 * and subtitle shapes by name. UpdatePreferences works the other way, copying the current path,
 * slide position and shape names into the same shared DividerPreferences object held by
 * PreferencesManager.
 */
using System;
using System.Linq;
using Talrotro.OfficeTools.Infrastructure.Preferences;
using Talrotro.OfficeTools.Infrastructure.Common.Extensions;
using System.Collections.Specialized;
using Microsoft.Office.Interop.PowerPoint;
using Talrotro.OfficeTools.Infrastructure.Office.Contracts;
using Talrotro.OfficeTools.MediaLibrary.ViewModels;

namespace Talrotro.OfficeTools.Preferences.ViewModels
{
    /// <summary>
    /// Divider Preference View Model
    /// </summary>
    public class DividerPreferenceViewModel : TOCPreferencesViewModel
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="DividerPreferenceViewModel"/> class.
        /// </summary>
        /// <param name="app">The PowerPoint Application.</param>
        /// <param name="powerPointComponent">The Powerpoint component.</param>
        public DividerPreferenceViewModel(Application app, IPowerPointComponent powerPointComponent)
            : base(app, powerPointComponent)
        {
        }

        /// <summary>
        /// Gets the Preferences from the settings file and initializes the view model.
        /// </summary>
        protected override void Initialize()
        {
            DividerPreferences preferences = PreferencesManager.Instance.Preferences.SectionDividerPreferences;

            // Setting the path runs the base Update, which clears the collections and rebuilds
            // SelectedSlide, so the slide and shape selections below must come after it. If the
            // path equals the current value, the setter returns early and no reload happens.
            SelectedPath = preferences.SourceFilePath;

            // SlideIndex is stored 1-based, and zero means no slide was saved. A copy of the stored
            // value is decremented to get a list position, so the shared object keeps the 1-based
            // value.
            int slideIndex = preferences.SlideIndex;
            if (slideIndex > 0)
            {
                slideIndex -= 1;
            }

            // The count check keeps the index in range: a stored 3 becomes 2 and needs at least 3
            // items. A stored 0 stays 0 and selects the first item when any exist.
            if (SelectedSlide != null && SelectedSlide.Items.Count > slideIndex)
            {
                SelectedSlide.Selection = SelectedSlide.Items[slideIndex];
            }

            if (SelectedShape1 != null)
            {
                // Takes the first item whose Name equals the saved title, or null when none
                // matches.
                var shapeSelection = SelectedShape1.Items.Where(item => item.Name == preferences.Title).FirstOrDefault();
                if (shapeSelection != null)
                {
                    SelectedShape1.Selection = shapeSelection;
                }
                else
                {
                    // The handler is declared as null first so the lambda can refer to itself and
                    // unsubscribe once a match is found; until then it reruns the search on every
                    // change, for items that load later.
                    NotifyCollectionChangedEventHandler itemsCollectionChanged = null;
                    itemsCollectionChanged = (s, e) =>
                    {
                        shapeSelection = this.SelectedShape1.Items.Where(item => item.Name == preferences.Title).FirstOrDefault();
                        if (shapeSelection != null)
                        {
                            this.SelectedShape1.Selection = shapeSelection;
                            this.SelectedShape1.Items.CollectionChanged -= itemsCollectionChanged;
                        }
                    };
                    this.SelectedShape1.Items.CollectionChanged += itemsCollectionChanged;
                }
            }

            // The names are copied even when no matching shape was found, so UpdatePreferences
            // writes back the saved title and subtitle if no shape gets selected.
            Shape1Name = preferences.Title;
            Shape2Name = preferences.SubTitle;

            if (SelectedShape2 != null)
            {
                var shapeSelection = SelectedShape2.Items.Where(item => item.Name == preferences.SubTitle).FirstOrDefault();
                if (shapeSelection != null)
                {
                    SelectedShape2.Selection = shapeSelection;
                }
                else
                {
                    NotifyCollectionChangedEventHandler itemsCollectionChanged = null;
                    itemsCollectionChanged = (s, e) =>
                    {
                        shapeSelection = this.SelectedShape2.Items.Where(item => item.Name == preferences.SubTitle).FirstOrDefault();
                        if (shapeSelection != null)
                        {
                            this.SelectedShape2.Selection = shapeSelection;
                            this.SelectedShape2.Items.CollectionChanged -= itemsCollectionChanged;
                        }
                    };
                    this.SelectedShape2.Items.CollectionChanged += itemsCollectionChanged;
                }
            }
        }

        /// <summary>
        /// Updates the preferences.
        /// </summary>
        public override void UpdatePreferences()
        {
            // Changes the shared preferences object in place; nothing here writes it to disk.
            DividerPreferences preferences = PreferencesManager.Instance.Preferences.SectionDividerPreferences;

            preferences.SourceFilePath = SelectedPath;
            if (SelectedSlide != null && SelectedSlide.Selection != null)
            {
                // Turns the list position back into the 1-based stored form, so the item at
                // position 2 is saved as 3. With no slide selected, the previous SlideIndex is
                // kept.
                preferences.SlideIndex = SelectedSlide.Items.IndexOf(SelectedSlide.Selection) + 1;
            }
            // The typed names are stored first and then replaced by the selected shapes' names
            // where a selection exists.
            preferences.Title = Shape1Name;
            preferences.SubTitle = Shape2Name;
            if (SelectedShape1 != null && SelectedShape1.Selection != null)
            {
                preferences.Title = SelectedShape1.Selection.Name;
            }
            if (SelectedShape2 != null && SelectedShape2.Selection != null)
            {
                preferences.SubTitle = SelectedShape2.Selection.Name;
            }
        }
    }
}
