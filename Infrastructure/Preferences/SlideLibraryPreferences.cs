namespace Talrotro.OfficeTools.Infrastructure.Preferences
{
    /// <summary>
    /// The Slide Library folders.
    /// </summary>
    public class SlideLibraryPreferences
    {
        /// <summary>Gets or sets the folder of the templates.</summary>
        public string TemplateFolderPath { get; set; }

        /// <summary>Gets or sets the folder of the presentations.</summary>
        public string PresentationFolderPath { get; set; }
    }
}
