namespace Talrotro.OfficeTools.Infrastructure.Preferences
{
    /// <summary>
    /// The Data in Word preferences: the formats given to dates and numbers.
    /// </summary>
    public class DataInWordPreferences
    {
        /// <summary>Gets or sets the date format.</summary>
        public string DateFormat { get; set; }

        /// <summary>Gets or sets the number format.</summary>
        public string NumberFormat { get; set; }
    }
}
