using System.Collections.ObjectModel;
using Talrotro.OfficeTools.Infrastructure.Common.Types;

namespace Talrotro.OfficeTools.MediaLibrary.ViewModels
{
    /// <summary>
    /// An item of the media library, with the items it holds and the one selected among them.
    /// </summary>
    public class FileSystemViewModel : NotifyPropertyChangedBase
    {
        /// <summary>
        /// The selected item.
        /// </summary>
        private FileSystemViewModel _selection;

        /// <summary>
        /// The items held.
        /// </summary>
        private readonly ObservableCollection<FileSystemViewModel> _items = new ObservableCollection<FileSystemViewModel>();

        /// <summary>
        /// Gets or sets the name.
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Gets the items held.
        /// </summary>
        public ObservableCollection<FileSystemViewModel> Items
        {
            get { return _items; }
        }

        /// <summary>
        /// Gets or sets the selected item.
        /// </summary>
        public FileSystemViewModel Selection
        {
            get { return _selection; }
            set
            {
                if (_selection == value)
                {
                    return;
                }

                _selection = value;
                OnPropertyChanged("Selection");
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the items are only chosen from, not opened.
        /// </summary>
        public bool SelectionOnly { get; set; }
    }
}
