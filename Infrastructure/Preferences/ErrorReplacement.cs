namespace Talrotro.OfficeTools.Infrastructure.Preferences
{
    /// <summary>
    /// One row of the Error Substitution grid.
    /// </summary>
    public class ErrorReplacement
    {
        /// <summary>Gets or sets the error, such as #N/A.</summary>
        public string Error { get; set; }

        /// <summary>Gets or sets the mode, one of <see cref="ErrorSubstitution.Modes"/>.</summary>
        public string Mode { get; set; }

        /// <summary>Gets or sets the replacement in the Custom mode.</summary>
        public string Replacement { get; set; }
    }
}
