namespace Talrotro.OfficeTools.Infrastructure.Preferences
{
    /// <summary>
    /// The Link Manager preferences.
    /// </summary>
    public class LinkManagerPreferences
    {
        /// <summary>Gets or sets whether the form hides after completion.</summary>
        public bool HideFormAfterCompletion { get; set; }

        /// <summary>Gets or sets whether the simple view shows no thumbnails.</summary>
        public bool SimpleViewNoThumbnails { get; set; }

        /// <summary>Gets or sets whether file masks must match.</summary>
        public bool EnforceFileMaskMatching { get; set; }

        /// <summary>Gets or sets whether version 2 is used rather than version 1.</summary>
        public bool UseVersion2 { get; set; }

        /// <summary>Gets or sets whether the shape (EMF) cache is disabled.</summary>
        public bool DisableEmfCache { get; set; }

        /// <summary>Gets or sets whether links always update from the current file.</summary>
        public bool AlwaysUpdateFromCurrent { get; set; }
    }
}
