/*
 * Reuses the TOC preferences layout for footer settings by relabelling the file and first shape
 * fields. It hides the second shape field and binds to a FooterPreferencesViewModel.
 */
using Talrotro.OfficeTools.Infrastructure;
using Talrotro.OfficeTools.Infrastructure.Office.Contracts;
using Talrotro.OfficeTools.Preferences.ViewModels;
using Microsoft.Office.Interop.PowerPoint;
using System.Windows;
using System.Windows.Controls;

namespace Talrotro.OfficeTools.Preferences.Views
{
  internal class FooterPreferencesView : TOCPreferencesView
  {
    public FooterPreferencesView( Microsoft.Office.Interop.PowerPoint.Application app, IPowerPointComponent powerPointComponent )
      : base( app, powerPointComponent )
    {
      filePathLabel.Content = "Footer file";
      shapeLabel1.Content = "Footer Shape";
      // Hidden keeps the space of the label and box in the layout, unlike Collapsed.
      shapeLabel2.Visibility = shapeTextBox2.Visibility = Visibility.Hidden;
    }

    /// <summary>
    /// The same view model hook as the base uses, fed with the base's application and component
    /// fields.
    /// </summary>
    protected override void CreateViewModel()
    {
      DataContext = new FooterPreferencesViewModel( _app, _powerPointComponent );
    }
  }
}
