namespace Talrotro.OfficeTools.Infrastructure.Preferences
{
    /// <summary>
    /// The footer part of a section template document.
    /// </summary>
    public class SectionFooter
    {
        /// <summary>Gets or sets the bookmark of the footer.</summary>
        public string FooterBookmark { get; set; }
    }
}
