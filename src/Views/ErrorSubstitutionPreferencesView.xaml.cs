/*
 * Edits the error substitution preferences, which are a default replacement string and a grid of
 * per-error replacements. The constructor copies the stored array into an observable collection.
 * As a result, adding or removing grid rows changes only that collection until UpdatePreferences
 * writes a new array back. The view is its own DataContext, and a preview mouse handler makes a
 * single click focus and select an editable cell or its row.
 */
using Talrotro.OfficeTools.Infrastructure.Preferences;
using Talrotro.OfficeTools.Infrastructure.UI.Contracts;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;

namespace Talrotro.OfficeTools.Preferences.Views
{
  /// <summary>
  /// Defines the interaction logic for ErrorSubstitutionPreferencesView.
  /// </summary>
  public partial class ErrorSubstitutionPreferencesView : UserControl, IPreferenceView
  {
    #region Public Properties

    public ErrorSubstitution ErrorSubstitution { get; private set; }
    public string DefaultReplacement { get; set; }
    public ObservableCollection<ErrorReplacement> ErrorReplacements { get; private set; }

    #endregion //Public Properties

    #region Constructors

    /// <summary>
    /// Creates a new ErrorSubstitutionPreferencesView.
    /// </summary>
    public ErrorSubstitutionPreferencesView()
    {
      // This keeps the shared preferences object so the constructor can read the replacements, the
      // default and the mode list from it.
      ErrorSubstitution = PreferencesManager.Instance.Preferences.ErrorSubstitution;

      // A null stored array becomes an empty collection, so the grid can still add rows and
      // ToArray in UpdatePreferences still works.
      if ( ErrorSubstitution.ErrorReplacements != null )
      {
        ErrorReplacements =
          new ObservableCollection<ErrorReplacement>( ErrorSubstitution.ErrorReplacements );
      }
      else
      {
        ErrorReplacements = new ObservableCollection<ErrorReplacement>();
      }

      Title = "Error Substitution";
      InitializeComponent();
      // The view binds to itself, so the XAML reads ErrorReplacements and DefaultReplacement from
      // these properties; DefaultReplacement raises no change notice, so it is set first.
      DefaultReplacement = ErrorSubstitution.DefaultReplacement;
      DataContext = this;

      // The mode column's choices come from the preferences object rather than from the bindings.
      modeColumn.ItemsSource = ErrorSubstitution.Modes;
    }

    #endregion //Constructors

    #region Public Methods

    #region IPreferenceView

    /// <summary>
    /// Gets and sets the window title.
    /// </summary>
    public string Title { get; set; }

    /// <summary>
    /// The preferences are fetched again from the manager, and the replacement array is swapped for
    /// a snapshot of the current rows.
    /// </summary>
    public void UpdatePreferences()
    {
      ErrorSubstitution errorSubstitution = PreferencesManager.Instance.Preferences.ErrorSubstitution;
      errorSubstitution.ErrorReplacements = ErrorReplacements.ToArray();
      errorSubstitution.DefaultReplacement = DefaultReplacement;
    }

    #endregion //IPreferenceView

    #endregion //Public Methods

    #region Event Handler

    private void DataGridCell_MouseLeftButtonDown( object sender, MouseButtonEventArgs e )
    {
    }

    /// <summary>
    /// Runs in the tunnelling phase, before the grid's own click handling, and does not mark the
    /// event handled. Cells that are editing or read-only are left alone.
    /// </summary>
    private void DataGridCell_PreviewMouseLeftButtonDown( object sender, MouseButtonEventArgs e )
    {
      DataGridCell cell = sender as DataGridCell;
      if ( cell != null && !cell.IsEditing && !cell.IsReadOnly )
      {
        if ( !cell.IsFocused )
        {
          cell.Focus();
        }
        DataGrid dataGrid = FindVisualParent<DataGrid>( cell );
        if ( dataGrid != null )
        {
          // With a cell-based selection unit only the cell is selected; with FullRow the
          // containing row is selected instead.
          if ( dataGrid.SelectionUnit != DataGridSelectionUnit.FullRow )
          {
            if ( !cell.IsSelected )
            {
              cell.IsSelected = true;
            }
          }
          else
          {
            DataGridRow row = FindVisualParent<DataGridRow>( cell );
            if ( row != null && !row.IsSelected )
            {
              row.IsSelected = true;
            }
          }
        }
      }
    }

    /// <summary>
    /// The walk starts with the element itself, so it returns that element if it is already a T. It
    /// climbs through visual parents and returns null when it reaches the top or a parent that is
    /// not a UIElement.
    /// </summary>
    static T FindVisualParent<T>( UIElement element ) where T : UIElement
    {
      UIElement parent = element;
      while ( parent != null )
      {
        T correctlyTyped = parent as T;
        if ( correctlyTyped != null )
        {
          return correctlyTyped;
        }
        parent = VisualTreeHelper.GetParent( parent ) as UIElement;
      }
      return null;
    }

    #endregion //Event Handler
  }
}
