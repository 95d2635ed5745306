using System;
using System.Collections.Generic;
using System.Windows;
using Talrotro.OfficeTools.Infrastructure.Office.Types;
using Talrotro.OfficeTools.Preferences.Views;

namespace Talrotro.OfficeTools.Preferences.Example
{
    /// <summary>
    /// The host's part: shows the Preferences page in a window, as the smart-client host would
    /// inside the Office application named by the one argument (PowerPoint when none is given).
    /// </summary>
    public static class Program
    {
        [STAThread]
        public static void Main(string[] args)
        {
            OfficeApplicationType officeApplication = args.Length > 0
                ? (OfficeApplicationType)Enum.Parse(typeof(OfficeApplicationType), args[0], true)
                : OfficeApplicationType.PowerPoint;

            // The cookie is the Office application, which the stand-in host adapter reads.
            PreferenceView page = (PreferenceView)PreferenceView.CreateRootElement(officeApplication);
            page.OnInitialize(new Dictionary<string, string>());

            Window window = new Window { Title = page.Title, Content = page, Width = 600, Height = 450 };
            window.Closed += (sender, e) => page.OnFinalize(new Dictionary<string, string>());
            new Application().Run(window);
        }
    }
}
