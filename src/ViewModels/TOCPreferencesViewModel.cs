using System;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Windows.Controls;
using Talrotro.OfficeTools.Infrastructure.Common.Extensions;
using Talrotro.OfficeTools.Infrastructure.Common.Types;
using Talrotro.OfficeTools.Infrastructure.Office.Contracts;
using Talrotro.OfficeTools.Infrastructure.Preferences;
using Talrotro.OfficeTools.MediaLibrary.ViewModels;
using Talrotro.OfficeTools.MediaLibrary.Views;
using Microsoft.Office.Interop.PowerPoint;

namespace Talrotro.OfficeTools.Preferences.ViewModels
{
    /// <summary>
    /// Table of contents and Divider Preferences View Model
    /// </summary>
    public class TOCPreferencesViewModel : NotifyPropertyChangedBase
    {
        /// <summary>
        /// The PowerPoint Application variable.
        /// </summary>
        private readonly Application _app;
        /// <summary>
        /// The Powerpoint Component variable.
        /// </summary>
        private readonly IPowerPointComponent _powerPointComponent;

        /// <summary>
        /// The selected path variable.
        /// </summary>
        private string _selectedPath;
        /// <summary>
        /// The selected slide variable.
        /// </summary>
        private FileSystemViewModel _selectedSlide;
        /// <summary>
        /// The first selected shape variable.
        /// </summary>
        private FileSystemViewModel _selectedShape1;
        /// <summary>
        /// The second selected shape variable.
        /// </summary>
        private FileSystemViewModel _selectedShape2;
        /// <summary>
        /// The boolean to see if it is busy.
        /// </summary>
        private bool _isBusy;
        /// <summary>
        /// The first shape name variable.
        /// </summary>
        private string _shape1Name;
        /// <summary>
        /// The second shape name variable.
        /// </summary>
        private string _shape2Name;

        /// <summary>
        /// The slides observable collection.
        /// </summary>
        private readonly ObservableCollection<object> _slides = new ObservableCollection<object>();
        /// <summary>
        /// The first shapes observable collection.
        /// </summary>
        private readonly ObservableCollection<object> _shapes1 = new ObservableCollection<object>();
        /// <summary>
        /// The second shapes observable collection.
        /// </summary>
        private readonly ObservableCollection<object> _shapes2 = new ObservableCollection<object>();

        /// <summary>
        /// Initializes a new instance of the <see cref="TOCPreferencesViewModel"/> class.
        /// </summary>
        /// <param name="app">The PowerPoint Application.</param>
        /// <param name="powerPointComponent">The Powerpoint component.</param>
        public TOCPreferencesViewModel(Application app, IPowerPointComponent powerPointComponent)
        {
            // The fields are assigned before Initialize runs, because Initialize sets
            // SelectedPath, and Update then needs the PowerPoint component.
            _app = app;
            _powerPointComponent = powerPointComponent;

            // This is a virtual call made from the constructor, so a derived class's Initialize
            // runs before that derived class's constructor body. An override must not depend on
            // state that the derived constructor sets.
            Initialize();
        }

        /// <summary>
        /// Gets the Preferences from the settings file and initializes the view model.
        /// </summary>
        protected virtual void Initialize()
        {
            // This is the shared preferences instance; the index conversion below works on a copy,
            // so the stored value stays 1-based.
            TOCPreferences preferences = PreferencesManager.Instance.Preferences.TableOfContentsPreferences;

            SelectedPath = preferences.SourceFilePath;

            // The stored index is 1-based, and zero means unset. Decrementing turns it into a list
            // position: a stored 2 selects item 1.
            int slideIndex = preferences.SlideIndex;
            if (slideIndex > 0)
            {
                slideIndex -= 1;
            }

            // Guards against a saved index past the end of the current slide list.
            if (SelectedSlide != null && SelectedSlide.Items.Count > slideIndex)
            {
                SelectedSlide.Selection = SelectedSlide.Items[slideIndex];
            }

            // Set before the selector lookup so the saved name is kept even when no shape selector
            // is available.
            Shape1Name = preferences.ShapeName;

            if (SelectedShape1 != null)
            {
                var shapeSelection = SelectedShape1.Items.Where(item => item.Name == preferences.ShapeName).FirstOrDefault();
                if (shapeSelection != null)
                {
                    SelectedShape1.Selection = shapeSelection;
                }
                else
                {
                    // If the shapes are not loaded yet, this waits for the collection to fill. It
                    // selects the saved shape on the first change that contains it and then
                    // detaches itself, so it applies only once.
                    NotifyCollectionChangedEventHandler itemsCollectionChanged = null;
                    itemsCollectionChanged = (s, e) =>
                    {
                        shapeSelection = this.SelectedShape1.Items.Where(item => item.Name == preferences.ShapeName).FirstOrDefault();
                        if (shapeSelection != null)
                        {
                            this.SelectedShape1.Selection = shapeSelection;
                            this.SelectedShape1.Items.CollectionChanged -= itemsCollectionChanged;
                        }
                    };
                    this.SelectedShape1.Items.CollectionChanged += itemsCollectionChanged;
                }
            }
        }

        /// <summary>
        /// Updates the preferences.
        /// </summary>
        public virtual void UpdatePreferences()
        {
            // Reverses Initialize: it stores a 1-based slide index and the shape name, where a
            // live shape selection takes priority over the typed name.
            TOCPreferences preferences = PreferencesManager.Instance.Preferences.TableOfContentsPreferences;

            preferences.SourceFilePath = SelectedPath;
            preferences.ShapeName = Shape1Name;
            if (SelectedSlide != null && SelectedSlide.Selection != null)
            {
                // A selection at position 0 is stored as 1. A missing selection gives IndexOf -1,
                // which is stored as 0, meaning none.
                preferences.SlideIndex = SelectedSlide.Items.IndexOf(SelectedSlide.Selection) + 1;
            }
            if (SelectedShape1 != null && SelectedShape1.Selection != null)
            {
                preferences.ShapeName = SelectedShape1.Selection.Name;
            }
        }

        /// <summary>
        /// Gets or sets the selected path.
        /// </summary>
        /// <value>The selected path.</value>
        public string SelectedPath
        {
            get { return _selectedPath; }

            set
            {
                // Skipping an unchanged path avoids a full reload and the loss of the current
                // slide and shape selections that comes with it.
                if (_selectedPath == value)
                {
                    return;
                }

                _selectedPath = value;
                // The reload runs before the change notification, so bound views see the new
                // collections when they react to the path change.
                Update();
                OnPropertyChanged("SelectedPath");
            }
        }

        /// <summary>
        /// Gets the selected slide.
        /// </summary>
        /// <value>The selected slide.</value>
        public FileSystemViewModel SelectedSlide
        {
            get { return _selectedSlide; }

            private set
            {
                if (_selectedSlide == value)
                {
                    return;
                }

                _selectedSlide = value;
                OnPropertyChanged("SelectedSlide");
            }
        }

        /// <summary>
        /// Gets the first selected shape.
        /// </summary>
        /// <value>The first selected shape.</value>
        public FileSystemViewModel SelectedShape1
        {
            get { return _selectedShape1; }

            private set
            {
                if (_selectedShape1 == value)
                {
                    return;
                }

                _selectedShape1 = value;
                OnPropertyChanged("SelectedShape1");
            }
        }

        /// <summary>
        /// Gets the second selected shape.
        /// </summary>
        /// <value>The second selected shape.</value>
        public FileSystemViewModel SelectedShape2
        {
            get { return _selectedShape2; }

            private set
            {
                if (_selectedShape2 == value)
                {
                    return;
                }

                _selectedShape2 = value;
                OnPropertyChanged("SelectedShape2");
            }
        }

        /// <summary>
        /// Gets the slides observable collection.
        /// </summary>
        /// <value>The slides.</value>
        public ObservableCollection<object> Slides
        {
            get { return _slides; }
        }

        /// <summary>
        /// Gets the first shapes observable collection.
        /// </summary>
        /// <value>The first shapes.</value>
        public ObservableCollection<object> Shapes1
        {
            get { return _shapes1; }
        }

        /// <summary>
        /// Gets the second shapes observable collection.
        /// </summary>
        /// <value>The second shapes.</value>
        public ObservableCollection<object> Shapes2
        {
            get { return _shapes2; }
        }

        /// <summary>
        /// Gets or sets a value determining whether progress indicator should run.
        /// </summary>
        /// <value>The is busy.</value>
        public bool IsBusy
        {
            get { return _isBusy; }

            set
            {
                if (_isBusy == value)
                {
                    return;
                }

                _isBusy = value;
                OnPropertyChanged("IsBusy");
            }
        }

        /// <summary>
        /// Gets or sets the first shape name.
        /// </summary>
        /// <value>The first shape name.</value>
        public string Shape1Name
        {
            // Unlike the other setters, this one raises a change notification even when the value
            // is unchanged.
            get { return _shape1Name; }
            set
            {
                _shape1Name = value;
                OnPropertyChanged("Shape1Name");
            }
        }

        /// <summary>
        /// Gets or sets the second shape name.
        /// </summary>
        /// <value>The second shape name.</value>
        public string Shape2Name
        {
            get { return _shape2Name; }
            set
            {
                _shape2Name = value;
                OnPropertyChanged("Shape2Name");
            }
        }

        /// <summary>
        /// Loads the updated collections from the disk once the selection in the view has changed.
        /// </summary>
        private void Update()
        {
            // Callers see IsBusy as true only for the duration of this synchronous reload, and it
            // is always reset at the end, because failures are caught below.
            IsBusy = true;
            try
            {
                Slides.Clear();
                Shapes1.Clear();
                Shapes2.Clear();

                // The handlers are detached before the selectors are dropped, so an old selector
                // cannot keep pushing names into Shape1Name or Shape2Name.
                if (SelectedShape1 != null)
                {
                    SelectedShape1.PropertyChanged -= SelectedShape1_PropertyChanged;
                }

                if (SelectedShape2 != null)
                {
                    SelectedShape2.PropertyChanged -= SelectedShape2_PropertyChanged;
                }

                // These are cleared before loading, so after a failure the view model holds no
                // selection from the previous file.
                SelectedSlide = null;
                SelectedShape1 = null;
                SelectedShape2 = null;

                // A null or rootless path makes these calls or the DirectoryInfo constructor
                // throw. The exception is handled by the catch below and leaves empty collections.
                string directory = System.IO.Path.GetDirectoryName(SelectedPath);
                string filename = System.IO.Path.GetFileName(SelectedPath);

                System.IO.DirectoryInfo folder = new System.IO.DirectoryInfo(directory);
                // Treats the file name as a search pattern. If nothing matches, info is null and
                // is passed on as null.
                System.IO.FileSystemInfo info = folder.GetFileSystemInfos(filename).FirstOrDefault();

                SelectedSlide = new SlideFileSystemViewModel(info, _powerPointComponent) { SelectionOnly = true };

                // The collection holds both the view model and a view bound to it, so the items
                // are typed as object.
                Slides.Add(SelectedSlide);
                Slides.Add(new FileSystemView() { DataContext = SelectedSlide });
            }
            catch (Exception ex)
            {
                // Errors are logged and swallowed, so a bad path never reaches the caller of the
                // SelectedPath setter.
                MethodBase info = MethodBase.GetCurrentMethod();
                ex.Log(info);
            }

            IsBusy = false;
        }

        /// <summary>
        /// Catches the PropertyChanged event of the selectedShape2 control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.ComponentModel.PropertyChangedEventArgs"/> instance containing the event data.</param>
        private void SelectedShape2_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // This fires for any property change on the selector. It assumes Selection is not null
            // whenever that happens.
            Shape2Name = SelectedShape2.Selection.Name;
        }

        /// <summary>
        /// Catches the PropertyChanged event of the selectedShape1 control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.ComponentModel.PropertyChangedEventArgs"/> instance containing the event data.</param>
        private void SelectedShape1_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Mirrors the shape 2 handler: any property change copies the current selection's
            // name, and Selection must not be null at that point.
            Shape1Name = SelectedShape1.Selection.Name;
        }
    }
}
