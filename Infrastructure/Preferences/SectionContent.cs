namespace Talrotro.OfficeTools.Infrastructure.Preferences
{
    /// <summary>
    /// The content part of a section template document.
    /// </summary>
    public class SectionContent
    {
        /// <summary>Gets or sets the bookmark of the content.</summary>
        public string ContentBookmark { get; set; }
    }
}
