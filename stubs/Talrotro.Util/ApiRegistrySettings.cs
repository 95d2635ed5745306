// Stand-in for the maker's utility library (Talrotro.Util), which cannot be had: the feature
// switches read from HKEY_CURRENT_USER\Software\Talrotro\OfficeTools, each value named as its
// member (a DWORD, 1 for on); a missing value is off.
using System;
using Microsoft.Win32;

namespace Talrotro.Util
{
    /// <summary>
    /// The settings of the office tools, read from the registry.
    /// </summary>
    public static class ApiRegistrySettings
    {
        /// <summary>The registry key of the settings, under HKEY_CURRENT_USER.</summary>
        private const string KeyName = @"Software\Talrotro\OfficeTools";

        /// <summary>Whether Word shows the Insert Section tab.</summary>
        public static readonly Lazy<bool> IsEnabledForInsertSection = Switch("IsEnabledForInsertSection");

        /// <summary>Whether Word shows the Document Library tab.</summary>
        public static readonly Lazy<bool> IsEnabledForDocumentLibrary = Switch("IsEnabledForDocumentLibrary");

        /// <summary>Whether Word and PowerPoint show the Link Manager tab.</summary>
        public static readonly Lazy<bool> IsEnabledForLinkManagerV2 = Switch("IsEnabledForLinkManagerV2");

        /// <summary>Whether the Link Manager hides its update-from-current option.</summary>
        public static readonly Lazy<bool> LinkManagerHideUpdateFromCurrentOption = Switch("LinkManagerHideUpdateFromCurrentOption");

        /// <summary>Whether the Link Manager's shape (EMF) cache is forced off.</summary>
        public static readonly Lazy<bool> LinkManagerIsDisabledForEmfCache = Switch("LinkManagerIsDisabledForEmfCache");

        /// <summary>Whether the Link Manager's version 2 shutdown events are off.</summary>
        public static readonly Lazy<bool> LinkManagerisDisabledForV2ShutdownEvents = Switch("LinkManagerisDisabledForV2ShutdownEvents");

        /// <summary>Gets the folder of the 32-bit office tools; null when not set.</summary>
        public static string OfficeToolsX86Path
        {
            get { return Read("OfficeToolsX86Path") as string; }
        }

        /// <summary>Reads a switch once, on first use.</summary>
        private static Lazy<bool> Switch(string name)
        {
            return new Lazy<bool>(() => Convert.ToBoolean(Read(name) ?? false));
        }

        /// <summary>Reads a value of the settings key; null when the key or value is missing.</summary>
        private static object Read(string name)
        {
            using (RegistryKey key = Registry.CurrentUser.OpenSubKey(KeyName))
            {
                return key == null ? null : key.GetValue(name);
            }
        }
    }
}
