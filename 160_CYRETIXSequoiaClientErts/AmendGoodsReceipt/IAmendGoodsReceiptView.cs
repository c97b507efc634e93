using System.Windows.Forms;

namespace CYRETIX.Sequoia.Client.Erts.AmendGoodsReceipt
{
    #region Public Interface

    /// <summary>
    /// Defines the public interface for a view that is promarily responsible 
    /// for creating the goods receipt amendment documents. The documents are added
    /// to a list when the user accepts a document.
    /// </summary>
    public interface IAmendGoodsReceiptView
    {
        /// <summary>
        /// Gets or sets the presenter that is hosted by the view.
        /// </summary>
        /// <value></value>
        IAmendGoodsReceiptPresenter Presenter { get; set; }

        /// <summary>
        /// Displays the consignment information.
        /// </summary>
        /// <param name="shed">The shed.</param>
        /// <param name="master">The master.</param>
        /// <param name="house">The house.</param>
        /// <param name="split">The split.</param>
        void DisplayConsignmentInformation(string shed, string master, string house, string split);

        /// <summary>
        /// Displays the package information.
        /// </summary>
        /// <param name="piecesExpected">The pieces expected.</param>
        /// <param name="piecesReceived">The pieces received.</param>
        /// <param name="piecesDelivered">The pieces delivered.</param>
        /// <param name="piecesAvailable">The pieces available.</param>
        void DisplayPackageInformation(int piecesExpected, int piecesReceived, int piecesDelivered, int piecesAvailable);

        /// <summary>
        /// Sets the list view.
        /// </summary>
        /// <param name="controlToShow">To show.</param>
        void SetListView(Control controlToShow);
    }
    #endregion
}
