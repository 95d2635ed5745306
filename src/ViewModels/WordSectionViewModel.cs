using System.Collections.Generic;
using Talrotro.OfficeTools.Infrastructure.Common.Types;
using Talrotro.OfficeTools.Infrastructure.Preferences;

namespace Talrotro.OfficeTools.Preferences.ViewModels
{
    /// <summary>
    /// Word Section View Model
    /// </summary>
    public class WordSectionViewModel : NotifyPropertyChangedBase
    {
        /// <summary>
        /// The selected file path variable.
        /// </summary>
        private string _selectedFilePath;
        /// <summary>
        /// The header bookmark variable.
        /// </summary>
        private string _headerBookmark;
        /// <summary>
        /// The header format bookmark variable.
        /// </summary>
        private string _headerFormatBookmark;
        /// <summary>
        /// The footer bookmark variable.
        /// </summary>
        private string _footerBookmark;
        /// <summary>
        /// The content bookmark variable.
        /// </summary>
        private string _contentBookmark;

        /// <summary>
        /// Initializes a new instance of the <see cref="WordSectionViewModel"/> class.
        /// </summary>
        public WordSectionViewModel()
        {
            // Loads values from the shared preferences as soon as the object is built. Initialize
            // is virtual and runs before any derived constructor body.
            Initialize();
        }

        /// <summary>
        /// Gets the Preferences from the settings file and initializes the view model.
        /// </summary>
        protected virtual void Initialize()
        {
            // Only the first template document is shown for editing, even if the preferences hold
            // several.
            WordSectionPreferences preferences = PreferencesManager.Instance.Preferences.WordSectionPreferences;

            // An empty array leaves every field null. The length check would throw if the array
            // itself were null.
            if (preferences.TemplateDocuments.Length > 0)
            {
                // This assumes the section header, footer and content parts of a stored template
                // are never null.
                SelectedFilePath = preferences.TemplateDocuments[0].SourceFilePath;
                HeaderBookmark = preferences.TemplateDocuments[0].SectionHeader.HeaderBookmark;
                HeaderFormatBookmark = preferences.TemplateDocuments[0].SectionHeader.HeaderFormatBookmark;
                FooterBookmark = preferences.TemplateDocuments[0].SectionFooter.FooterBookmark;
                ContentBookmark = preferences.TemplateDocuments[0].SectionContent.ContentBookmark;
            }
        }

        /// <summary>
        /// Gets or sets the selected file path.
        /// </summary>
        /// <value>The selected file path.</value>
        public string SelectedFilePath
        {
            get { return _selectedFilePath; }
            set
            {
                // The equality guards avoid redundant change notifications when the same value is
                // set again.
                if (_selectedFilePath == value)
                {
                    return;
                }

                _selectedFilePath = value;
                OnPropertyChanged("SelectedFilePath");
            }
        }

        /// <summary>
        /// Gets or sets the header bookmark.
        /// </summary>
        /// <value>The header bookmark.</value>
        public string HeaderBookmark
        {
            get { return _headerBookmark; }
            set
            {
                if (_headerBookmark == value)
                {
                    return;
                }

                _headerBookmark = value;
                OnPropertyChanged("HeaderBookmark");
            }
        }

        /// <summary>
        /// Gets or sets the header format bookmark.
        /// </summary>
        /// <value>The header format bookmark.</value>
        public string HeaderFormatBookmark
        {
            get { return _headerFormatBookmark; }
            set
            {
                if (_headerFormatBookmark == value)
                {
                    return;
                }

                _headerFormatBookmark = value;
                OnPropertyChanged("HeaderFormatBookmark");
            }
        }

        /// <summary>
        /// Gets or sets the footer bookmark.
        /// </summary>
        /// <value>The footer bookmark.</value>
        public string FooterBookmark
        {
            get { return _footerBookmark; }
            set
            {
                if (_footerBookmark == value)
                {
                    return;
                }

                _footerBookmark = value;
                OnPropertyChanged("FooterBookmark");
            }
        }

        /// <summary>
        /// Gets or sets the content bookmark.
        /// </summary>
        /// <value>The content bookmark.</value>
        public string ContentBookmark
        {
            get { return _contentBookmark; }
            set
            {
                if (_contentBookmark == value)
                {
                    return;
                }

                _contentBookmark = value;
                OnPropertyChanged("ContentBookmark");
            }
        }

        /// <summary>
        /// Updates the preferences.
        /// </summary>
        public virtual void UpdatePreferences()
        {
            WordSectionPreferences preferences = PreferencesManager.Instance.Preferences.WordSectionPreferences;

            // Builds a fresh single-entry array, so any extra templates in the preferences are
            // replaced by this one on update.
            List<SectionTemplateDocument> templates = new List<SectionTemplateDocument>();
            // This assumes a new SectionTemplateDocument creates its header, footer and content
            // parts, since they are written to directly below.
            SectionTemplateDocument template = new SectionTemplateDocument();
            template.SourceFilePath = SelectedFilePath;
            template.SectionHeader.HeaderBookmark = HeaderBookmark;
            template.SectionHeader.HeaderFormatBookmark = HeaderFormatBookmark;
            template.SectionFooter.FooterBookmark = FooterBookmark;
            template.SectionContent.ContentBookmark = ContentBookmark;
            templates.Add(template);
            // Replaces the array reference on the shared preferences object. Readers holding the
            // old array keep the old values.
            preferences.TemplateDocuments = templates.ToArray();
        }
    }
}
