using System.ComponentModel;

namespace CYRETIX.Sequoia.Client.Erts.ConsignmentsPage
{
    #region Interface

    /// <summary>
    /// the eRTS consignment summary presenter
    /// </summary>
    public interface IErtsSummaryPresenter
    {
        /// <summary>
        /// Gets the view.
        /// </summary>
        /// <value>The view.</value>
        IErtsSummaryView View { get; }

        /// <summary>
        /// Gets or sets the data source.
        /// </summary>
        /// <value>The data source.</value>
        IBindingList DataSource { get; set; }

        /// <summary>
        /// Hosts the closed.
        /// </summary>
        void HostClosed();

    }
    #endregion
}
