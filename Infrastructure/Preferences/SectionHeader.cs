namespace Talrotro.OfficeTools.Infrastructure.Preferences
{
    /// <summary>
    /// The header part of a section template document.
    /// </summary>
    public class SectionHeader
    {
        /// <summary>Gets or sets the bookmark of the header.</summary>
        public string HeaderBookmark { get; set; }

        /// <summary>Gets or sets the bookmark of the header's format.</summary>
        public string HeaderFormatBookmark { get; set; }
    }
}
