namespace Talrotro.OfficeTools.Infrastructure.Preferences
{
    /// <summary>
    /// The Shape Library folders.
    /// </summary>
    public class ShapeLibraryPreferences
    {
        /// <summary>Gets or sets the folder of the shapes.</summary>
        public string ShapeFolderPath { get; set; }

        /// <summary>Gets or sets the folder of the images.</summary>
        public string ImageFolderPath { get; set; }
    }
}
