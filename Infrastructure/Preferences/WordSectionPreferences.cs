namespace Talrotro.OfficeTools.Infrastructure.Preferences
{
    /// <summary>
    /// The Insert Section preferences: the Word template documents of a section.
    /// </summary>
    public class WordSectionPreferences
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="WordSectionPreferences"/> class with no
        /// templates.
        /// </summary>
        public WordSectionPreferences()
        {
            TemplateDocuments = new SectionTemplateDocument[0];
        }

        /// <summary>Gets or sets the template documents; empty, never null.</summary>
        public SectionTemplateDocument[] TemplateDocuments { get; set; }
    }
}
