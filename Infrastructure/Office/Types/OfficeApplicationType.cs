namespace Talrotro.OfficeTools.Infrastructure.Office.Types
{
    /// <summary>
    /// The Office application that hosts the tools.
    /// </summary>
    public enum OfficeApplicationType
    {
        /// <summary>Microsoft Excel.</summary>
        Excel,

        /// <summary>Microsoft Word.</summary>
        Word,

        /// <summary>Microsoft PowerPoint.</summary>
        PowerPoint
    }
}
