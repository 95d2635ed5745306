using System.Xml.Serialization;

namespace Talrotro.OfficeTools.Infrastructure.Preferences
{
    /// <summary>
    /// The Error Substitution preferences: what replaces each formula error.
    /// </summary>
    public class ErrorSubstitution
    {
        /// <summary>
        /// The modes an error can be replaced in: by the default replacement, by the row's own
        /// replacement, or not at all.
        /// </summary>
        private static readonly string[] _modes = { "Default", "Custom", "None" };

        /// <summary>Gets or sets the replacements, one per error; may be null.</summary>
        public ErrorReplacement[] ErrorReplacements { get; set; }

        /// <summary>Gets or sets the replacement of the errors in the Default mode.</summary>
        public string DefaultReplacement { get; set; }

        /// <summary>Gets the choices of an error's mode; not saved.</summary>
        [XmlIgnore]
        public string[] Modes
        {
            get { return _modes; }
        }
    }
}
