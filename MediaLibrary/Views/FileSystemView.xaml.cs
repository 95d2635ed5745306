using System.Windows.Controls;

namespace Talrotro.OfficeTools.MediaLibrary.Views
{
    /// <summary>
    /// Shows the items of the FileSystemViewModel in its DataContext, and its selection.
    /// </summary>
    public partial class FileSystemView : UserControl
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="FileSystemView"/> class.
        /// </summary>
        public FileSystemView()
        {
            InitializeComponent();
        }
    }
}
