namespace Talrotro.OfficeTools.Infrastructure.Preferences
{
    /// <summary>
    /// The slide footer preferences: the source presentation, its slide and the footer shape, as
    /// for the table of contents.
    /// </summary>
    public class SlideFooterPreferences : TOCPreferences
    {
    }
}
