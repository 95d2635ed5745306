using System;
using System.IO;
using Talrotro.OfficeTools.Infrastructure.Preferences;
using Xunit;

namespace Talrotro.OfficeTools.Preferences.Tests
{
    /// <summary>
    /// The tests that share <see cref="PreferencesManager.Instance"/>: they run one at a time, with
    /// the application data folder (Mono reads XDG_CONFIG_HOME) in a temporary folder.
    /// </summary>
    [CollectionDefinition("Preferences")]
    public class PreferencesCollection : ICollectionFixture<PreferencesCollection>
    {
        public PreferencesCollection()
        {
            AppData = Path.Combine(Path.GetTempPath(), "preferences-tests-" + Guid.NewGuid().ToString("N"));
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", AppData);
        }

        public static string AppData { get; private set; }

        public static string SettingsFile
        {
            get { return Path.Combine(AppData, "Talrotro", "OfficeTools", "Preferences.xml"); }
        }

        /// <summary>Loads the settings file as the program does on first use.</summary>
        public static OfficeToolsPreferences Load()
        {
            return ((PreferencesManager)Activator.CreateInstance(typeof(PreferencesManager), true)).Preferences;
        }
    }
}
