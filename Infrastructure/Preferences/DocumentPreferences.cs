namespace Talrotro.OfficeTools.Infrastructure.Preferences
{
    /// <summary>
    /// The Document Library preferences.
    /// </summary>
    public class DocumentPreferences
    {
        /// <summary>Gets or sets the folder of the documents.</summary>
        public string DocumentPath { get; set; }
    }
}
