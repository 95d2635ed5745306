namespace Talrotro.OfficeTools.Preferences.Views
{
    using Infrastructure.UI.Contracts;

    /// <summary>
    /// Preference User Control Interface
    /// </summary>
    public interface IPreferenceView : IView
    {
        /// <summary>
        /// Updates the preferences.
        /// </summary>
        void UpdatePreferences();
    }
}
