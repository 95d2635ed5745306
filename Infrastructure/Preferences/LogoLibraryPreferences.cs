namespace Talrotro.OfficeTools.Infrastructure.Preferences
{
    /// <summary>
    /// The Logo Library folders: a shape folder and an image folder, as for the Shape Library.
    /// </summary>
    public class LogoLibraryPreferences : ShapeLibraryPreferences
    {
    }
}
