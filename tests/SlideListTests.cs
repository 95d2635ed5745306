/*
 * Checks the slide list from end to end. A PowerPoint host adapter feeds
 * SmartClientPowerPointComponent, and a SlideFileSystemViewModel built over a real or missing
 * .pptx lists the slide names.
 */
using System.IO;
using System.Linq;
using Talrotro.OfficeTools.Infrastructure;
using Talrotro.OfficeTools.Infrastructure.Office.Types;
using Talrotro.OfficeTools.MediaLibrary.ViewModels;
using Talrotro.Util.ServiceAdapters;
using Xunit;

namespace Talrotro.OfficeTools.Preferences.Tests
{
    /// <summary>
    /// The slide list behind the Table of Contents, Dividers and Footers tabs, built as
    /// PreferenceView and TOCPreferencesViewModel build it.
    /// </summary>
    public class SlideListTests
    {
        /// <summary>
        /// Mirrors how the program looks up a file: the adapter is given PowerPoint as its cookie,
        /// and the context and event sink are left null.
        /// </summary>
        private static SlideFileSystemViewModel SlidesOf(string path)
        {
            var component = new SmartClientPowerPointComponent(new SmartClientHostAdapter(OfficeApplicationType.PowerPoint, null, null));
            // The file name is used as a search pattern. FirstOrDefault gives null when nothing
            // matches.
            FileSystemInfo info = new DirectoryInfo(Path.GetDirectoryName(path)).GetFileSystemInfos(Path.GetFileName(path)).FirstOrDefault();
            return new SlideFileSystemViewModel(info, component);
        }

        [Fact]
        public void SlidesOfAPresentationAreListedInOrder()
        {
            // A random name in the temp folder keeps runs from clashing.
            string path = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".pptx");
            Presentation.Write(path, "Cover", "Agenda", "Closing");

            // Expects the names exactly as they were written, in the same order.
            Assert.Equal(new[] { "Cover", "Agenda", "Closing" }, SlidesOf(path).Items.Select(item => item.Name));
        }

        [Fact]
        public void AFileThatDoesNotExistGivesNoSlides()
        {
            // No file matches, so info is null. The constructor then returns before reading
            // anything, which leaves Items empty.
            Assert.Empty(SlidesOf(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".pptx")).Items);
        }
    }
}
