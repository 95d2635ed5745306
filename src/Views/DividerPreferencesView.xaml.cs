/*
 * Reuses the TOC preferences layout for divider settings by relabelling its fields and showing the
 * second shape box for a subtitle. It then substitutes a DividerPreferenceViewModel as the
 * DataContext.
 */
using Talrotro.OfficeTools.Infrastructure;
using Talrotro.OfficeTools.Infrastructure.Office.Contracts;
using Talrotro.OfficeTools.Preferences.ViewModels;
using Microsoft.Office.Interop.PowerPoint;
using System.Windows;
using System.Windows.Controls;

namespace Talrotro.OfficeTools.Preferences.Views
{
  public class DividerPreferencesView : TOCPreferencesView
  {

    public DividerPreferencesView( Microsoft.Office.Interop.PowerPoint.Application app, IPowerPointComponent powerPointComponent )
      : base( app, powerPointComponent )
    {
      shapeLabel1.Content = "Title";
      shapeLabel2.Content = "Sub Title";
      shapeLabel2.Visibility = shapeTextBox2.Visibility = Visibility.Visible;
      filePathLabel.Content = "Divider file";
    }

    /// <summary>
    /// This overrides the base hook that builds the view model and passes in the application and
    /// component fields held by the base class.
    /// </summary>
    protected override void CreateViewModel()
    {
      DataContext = new DividerPreferenceViewModel( _app, _powerPointComponent );
    }
  }
}
