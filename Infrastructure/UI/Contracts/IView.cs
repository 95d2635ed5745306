namespace Talrotro.OfficeTools.Infrastructure.UI.Contracts
{
    /// <summary>
    /// A view with a title.
    /// </summary>
    public interface IView
    {
        /// <summary>
        /// Gets the title of the view.
        /// </summary>
        string Title { get; }
    }
}
