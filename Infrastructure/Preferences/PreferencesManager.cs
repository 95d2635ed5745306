using System;
using System.IO;
using System.Xml.Serialization;

namespace Talrotro.OfficeTools.Infrastructure.Preferences
{
    /// <summary>
    /// Holds the shared preferences of all the office tools, loaded from the settings file on
    /// first use and written back by <see cref="SavePreferences"/>.
    /// </summary>
    public class PreferencesManager
    {
        /// <summary>
        /// The one shared instance, created on first use.
        /// </summary>
        private static readonly Lazy<PreferencesManager> _instance = new Lazy<PreferencesManager>(() => new PreferencesManager());

        /// <summary>
        /// The serializer of the settings file.
        /// </summary>
        private static readonly XmlSerializer _serializer = new XmlSerializer(typeof(OfficeToolsPreferences));

        /// <summary>
        /// The settings file: Talrotro/OfficeTools/Preferences.xml in the user's application data
        /// folder.
        /// </summary>
        private readonly string _filePath = Path.Combine(
            Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Talrotro", "OfficeTools", "Preferences.xml");

        /// <summary>
        /// Initializes a new instance of the <see cref="PreferencesManager"/> class; a missing
        /// settings file gives the defaults.
        /// </summary>
        private PreferencesManager()
        {
            if (!File.Exists(_filePath))
            {
                Preferences = new OfficeToolsPreferences();
                return;
            }

            using (FileStream stream = File.OpenRead(_filePath))
            {
                Preferences = (OfficeToolsPreferences)_serializer.Deserialize(stream);
            }
        }

        /// <summary>
        /// Gets the shared instance.
        /// </summary>
        public static PreferencesManager Instance
        {
            get { return _instance.Value; }
        }

        /// <summary>
        /// Gets the preferences, which every tool reads and changes in place.
        /// </summary>
        public OfficeToolsPreferences Preferences { get; private set; }

        /// <summary>
        /// Writes the preferences to the settings file, creating its folder.
        /// </summary>
        public void SavePreferences()
        {
            Directory.CreateDirectory(Path.GetDirectoryName(_filePath));
            using (FileStream stream = File.Create(_filePath))
            {
                _serializer.Serialize(stream, Preferences);
            }
        }
    }
}
