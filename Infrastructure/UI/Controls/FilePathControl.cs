using Microsoft.Win32;

namespace Talrotro.OfficeTools.Infrastructure.UI.Controls
{
    /// <summary>
    /// A path in a text box, with a button that browses for a file.
    /// </summary>
    public class FilePathControl : FolderPathControl
    {
        /// <summary>
        /// Lets the user choose a file, starting from the current one.
        /// </summary>
        protected override void Browse()
        {
            OpenFileDialog dialog = new OpenFileDialog { FileName = SelectedPath };
            if (dialog.ShowDialog() == true)
            {
                SelectedPath = dialog.FileName;
            }
        }
    }
}
