namespace Talrotro.OfficeTools.Infrastructure.Preferences
{
    /// <summary>
    /// The New Presentation preferences.
    /// </summary>
    public class NewPresentationPreferences
    {
        /// <summary>Gets or sets the file that new presentations start from.</summary>
        public string NewPresentationFilename { get; set; }
    }
}
