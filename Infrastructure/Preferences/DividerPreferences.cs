namespace Talrotro.OfficeTools.Infrastructure.Preferences
{
    /// <summary>
    /// The section divider preferences: the source presentation, its slide and the names of the
    /// title and subtitle shapes.
    /// </summary>
    public class DividerPreferences
    {
        /// <summary>Gets or sets the path of the source presentation.</summary>
        public string SourceFilePath { get; set; }

        /// <summary>Gets or sets the slide, 1-based; 0 means none.</summary>
        public int SlideIndex { get; set; }

        /// <summary>Gets or sets the name of the title shape.</summary>
        public string Title { get; set; }

        /// <summary>Gets or sets the name of the subtitle shape.</summary>
        public string SubTitle { get; set; }
    }
}
