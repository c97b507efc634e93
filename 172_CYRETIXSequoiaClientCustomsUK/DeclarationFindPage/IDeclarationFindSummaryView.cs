using System.ComponentModel;

namespace CYRETIX.Sequoia.Client.Customs.UK.DeclarationFindPage
{
    /// <summary>
    /// Defines behaviour for a view that displays a declaration find summary
    /// </summary>
    public interface IDeclarationFindSummaryView
    {
        /// <summary>
        /// Gets or sets the presenter linked to this view
        /// </summary>
        IDeclarationFindSummaryPresenter Presenter { get; set; }

        /// <summary>
        /// Gets/sets the data to display within the grid
        /// </summary>
        IBindingList DataSource { get; set; }

        /// <summary>
        /// Gets or sets the height of the control
        /// </summary>
        int Height { get; set; }
    }
}
