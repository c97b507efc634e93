using System.ComponentModel;

namespace CYRETIX.Sequoia.Client.Erts.ConsignmentsPage
{
    #region Interface
    /// <summary>
    /// interface for the erts consignment page summary
    /// </summary>
    public interface IErtsSummaryView
    {
        /// <summary>
        /// Sets the presenter.
        /// </summary>
        /// <value>The presenter.</value>
        IErtsSummaryPresenter Presenter { set; }

        /// <summary>
        /// Gets or sets the data source.
        /// </summary>
        /// <value>The data source.</value>
        IBindingList DataSource { get; set; }

        /// <summary>
        /// Gets or sets the height.
        /// </summary>
        /// <value>The height.</value>
        int Height { get; set; }
    }
    #endregion
}
