using System.IO;
using Talrotro.OfficeTools.Infrastructure.Office.Contracts;

namespace Talrotro.OfficeTools.MediaLibrary.ViewModels
{
    /// <summary>
    /// A presentation file, whose items are its slides.
    /// </summary>
    public class SlideFileSystemViewModel : FileSystemViewModel
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="SlideFileSystemViewModel"/> class and lists
        /// the slides, in order.
        /// </summary>
        /// <param name="info">The presentation file; null gives no slides.</param>
        /// <param name="powerPointComponent">The component that reads the slides.</param>
        public SlideFileSystemViewModel(FileSystemInfo info, IPowerPointComponent powerPointComponent)
        {
            if (info == null)
            {
                return;
            }

            Name = info.Name;
            foreach (string slideName in powerPointComponent.GetSlideNames(info.FullName))
            {
                Items.Add(new FileSystemViewModel { Name = slideName });
            }
        }
    }
}
