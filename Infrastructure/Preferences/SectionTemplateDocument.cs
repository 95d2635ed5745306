namespace Talrotro.OfficeTools.Infrastructure.Preferences
{
    /// <summary>
    /// A section template document and the bookmarks of its parts.
    /// </summary>
    public class SectionTemplateDocument
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="SectionTemplateDocument"/> class with its
        /// header, footer and content parts.
        /// </summary>
        public SectionTemplateDocument()
        {
            SectionHeader = new SectionHeader();
            SectionFooter = new SectionFooter();
            SectionContent = new SectionContent();
        }

        /// <summary>Gets or sets the path of the template document.</summary>
        public string SourceFilePath { get; set; }

        /// <summary>Gets or sets the header part.</summary>
        public SectionHeader SectionHeader { get; set; }

        /// <summary>Gets or sets the footer part.</summary>
        public SectionFooter SectionFooter { get; set; }

        /// <summary>Gets or sets the content part.</summary>
        public SectionContent SectionContent { get; set; }
    }
}
