using System.ComponentModel;

namespace CYRETIX.Sequoia.Client.Customs.UK.DeclarationFindPage
{
    /// <summary>
    /// Defines behaviour for an object that composes the collapsible declaration find summary presenter
    /// </summary>
    public interface IDeclarationFindSummaryPresenter
    {
        /// <summary>
        /// Gets the view that the presenter references
        /// </summary>
        IDeclarationFindSummaryView View { get; }

        /// <summary>
        /// Gets or sets the data to use to populate the view with
        /// </summary>
        IBindingList DataSource { get; set; }

        /// <summary>
        /// Notifies the view as to whether the host is closing
        /// </summary>
        void HostClosed();
    }
}
