// Stand-in for the Excel interop assembly (Microsoft.Office.Interop.Excel), which is not served:
// only the application's version, which the Auto Color page reads.
namespace Microsoft.Office.Interop.Excel
{
    /// <summary>
    /// The Excel application.
    /// </summary>
    public class Application
    {
        /// <summary>
        /// Gets the version of Excel, such as "16.0".
        /// </summary>
        public string Version
        {
            get { return "16.0"; }
        }
    }
}
