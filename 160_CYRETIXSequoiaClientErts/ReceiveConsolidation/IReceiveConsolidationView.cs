using System.Windows.Forms;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;

namespace CYRETIX.Sequoia.Client.Erts.ReceiveConsolidation
{
    /// <summary>
    /// Interface for the Consolidation Receive View
    /// </summary>
    #region Public Interface

    /// <summary>
    /// Defines the public interface for a view that is primarily responsible for receiving goods
    /// that are not housed in a consolidation.
    /// </summary>
    public interface IReceiveConsolidationView
    {
        /// <summary>
        /// Gets or sets the presenter that is hosted by the view.
        /// </summary>
        /// <value></value>
        IReceiveConsolidationPresenter Presenter { get; set; }

        /// <summary>
        /// Sets the consignment information.
        /// </summary>
        /// <param name="airWaybillNumber">The air waybill number.</param>
        void SetConsignmentInformation(string airWaybillNumber);

        /// <summary>
        /// Sets the binding source.
        /// </summary>
        /// <param name="bindingSource">The binding source.</param>
        /// <param name="receiptBindingSource">The receipt binding source.</param>
        void SetBindingSource(BindingSource bindingSource, BindingSource receiptBindingSource);

        /// <summary>
        /// Sets the list view.
        /// </summary>
        /// <param name="controlToShow">To show.</param>
        void SetListView(Control controlToShow);

        /// <summary>
        /// Refreshes the data.
        /// </summary>
        void RefreshData();

        /// <summary>
        /// Sets the title and description.
        /// </summary>
        /// <param name="title">The title.</param>
        /// <param name="description">The description.</param>
        void SetTitleAndDescription(string title, string description);
    }

    #endregion
}
