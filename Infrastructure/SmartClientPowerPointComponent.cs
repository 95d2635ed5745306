using System.Collections.Generic;
using Microsoft.Office.Interop.PowerPoint;
using Talrotro.OfficeTools.Infrastructure.Office.Contracts;
using Talrotro.Util.ServiceAdapters;

namespace Talrotro.OfficeTools.Infrastructure
{
    /// <summary>
    /// Reads presentations through the PowerPoint application that the smart-client host rents.
    /// </summary>
    public class SmartClientPowerPointComponent : SmartClientOfficeComponent, IPowerPointComponent
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="SmartClientPowerPointComponent"/> class.
        /// </summary>
        /// <param name="hostAdapter">The adapter of the smart-client host.</param>
        public SmartClientPowerPointComponent(SmartClientHostAdapter hostAdapter)
            : base(hostAdapter)
        {
        }

        /// <summary>
        /// Opens the presentation in PowerPoint and gets the names of its slides, in order.
        /// </summary>
        /// <param name="presentationPath">The path of the presentation.</param>
        public IList<string> GetSlideNames(string presentationPath)
        {
            List<string> names = new List<string>();
            HostAdapter.RentOfficeApplicationInstance<Application>(app =>
            {
                Presentation presentation = app.Presentations.Open(presentationPath);
                try
                {
                    foreach (Slide slide in presentation.Slides)
                    {
                        names.Add(slide.Name);
                    }
                }
                finally
                {
                    presentation.Close();
                }
            });
            return names;
        }
    }
}
