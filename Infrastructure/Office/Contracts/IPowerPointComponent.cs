using System.Collections.Generic;

namespace Talrotro.OfficeTools.Infrastructure.Office.Contracts
{
    /// <summary>
    /// Reads presentations through PowerPoint.
    /// </summary>
    public interface IPowerPointComponent
    {
        /// <summary>
        /// Gets the names of the slides of a presentation file, in order.
        /// </summary>
        /// <param name="presentationPath">The path of the presentation.</param>
        IList<string> GetSlideNames(string presentationPath);
    }
}
