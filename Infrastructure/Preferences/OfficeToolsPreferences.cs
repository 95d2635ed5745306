using Talrotro.OfficeTools.Infrastructure.Preferences.AutoColor;

namespace Talrotro.OfficeTools.Infrastructure.Preferences
{
    /// <summary>
    /// The root of the settings file: one part for each tool, none of them null.
    /// </summary>
    public class OfficeToolsPreferences
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="OfficeToolsPreferences"/> class with every
        /// part at its defaults.
        /// </summary>
        public OfficeToolsPreferences()
        {
            AutoColorPreferences = new AutoColorPalletes();
            DataInWordPreferences = new DataInWordPreferences();
            DocumentPreferences = new DocumentPreferences();
            ErrorSubstitution = new ErrorSubstitution();
            LinkManagerPreferences = new LinkManagerPreferences();
            LogoLibraryPreferences = new LogoLibraryPreferences();
            NewPresentationPreferences = new NewPresentationPreferences();
            SectionDividerPreferences = new DividerPreferences();
            ShapeLibraryPreferences = new ShapeLibraryPreferences();
            SlideFooterPreferences = new SlideFooterPreferences();
            SlideLibraryPreferences = new SlideLibraryPreferences();
            TableOfContentsPreferences = new TOCPreferences();
            WordSectionPreferences = new WordSectionPreferences();
        }

        /// <summary>Gets or sets the Auto Color palette (Excel).</summary>
        public AutoColorPalletes AutoColorPreferences { get; set; }

        /// <summary>Gets or sets the Data in Word formats.</summary>
        public DataInWordPreferences DataInWordPreferences { get; set; }

        /// <summary>Gets or sets the Document Library preferences.</summary>
        public DocumentPreferences DocumentPreferences { get; set; }

        /// <summary>Gets or sets the Error Substitution preferences (Excel).</summary>
        public ErrorSubstitution ErrorSubstitution { get; set; }

        /// <summary>Gets or sets the Link Manager preferences.</summary>
        public LinkManagerPreferences LinkManagerPreferences { get; set; }

        /// <summary>Gets or sets the Logo Library folders.</summary>
        public LogoLibraryPreferences LogoLibraryPreferences { get; set; }

        /// <summary>Gets or sets the New Presentation template.</summary>
        public NewPresentationPreferences NewPresentationPreferences { get; set; }

        /// <summary>Gets or sets the section divider preferences.</summary>
        public DividerPreferences SectionDividerPreferences { get; set; }

        /// <summary>Gets or sets the Shape Library folders.</summary>
        public ShapeLibraryPreferences ShapeLibraryPreferences { get; set; }

        /// <summary>Gets or sets the slide footer preferences.</summary>
        public SlideFooterPreferences SlideFooterPreferences { get; set; }

        /// <summary>Gets or sets the Slide Library folders.</summary>
        public SlideLibraryPreferences SlideLibraryPreferences { get; set; }

        /// <summary>Gets or sets the table of contents preferences.</summary>
        public TOCPreferences TableOfContentsPreferences { get; set; }

        /// <summary>Gets or sets the Insert Section templates (Word).</summary>
        public WordSectionPreferences WordSectionPreferences { get; set; }
    }
}
