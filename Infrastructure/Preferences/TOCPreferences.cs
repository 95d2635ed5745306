namespace Talrotro.OfficeTools.Infrastructure.Preferences
{
    /// <summary>
    /// The table of contents preferences: the source presentation, its slide and the shape that
    /// receives the contents.
    /// </summary>
    public class TOCPreferences
    {
        /// <summary>Gets or sets the path of the source presentation.</summary>
        public string SourceFilePath { get; set; }

        /// <summary>Gets or sets the slide, 1-based; 0 means none.</summary>
        public int SlideIndex { get; set; }

        /// <summary>Gets or sets the name of the shape.</summary>
        public string ShapeName { get; set; }
    }
}
