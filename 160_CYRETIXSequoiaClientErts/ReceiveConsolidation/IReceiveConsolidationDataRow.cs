using System.Collections.Generic;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Common.Validation;

namespace CYRETIX.Sequoia.Client.Erts.ReceiveConsolidation
{
    /// <summary>
    /// The public interface for the data row to present the consolidation detail
    /// </summary>
    public interface IReceiveConsolidationDataRow
    {
        /// <summary>
        /// Gets the air waybill master full.
        /// </summary>
        /// <value>The air waybill master full.</value>
        string AirWaybillMasterFull { get; }

        /// <summary>
        /// Gets the air waybill house.
        /// </summary>
        /// <value>The air waybill house.</value>
        string AirWaybillHouse { get; }

        /// <summary>
        /// Gets the air waybill split.
        /// </summary>
        /// <value>The air waybill split.</value>
        string AirWaybillSplit { get; }

        /// <summary>
        /// Gets the pieces expected.
        /// </summary>
        /// <value>The pieces expected.</value>
        int PiecesExpected { get; }

        /// <summary>
        /// Gets the pieces received to date.
        /// </summary>
        /// <value>The pieces received to date.</value>
        int PiecesReceivedToDate { get; }

        /// <summary>
        /// Gets the goods description.
        /// </summary>
        /// <value>The goods description.</value>
        string GoodsDescription { get; }

        /// <summary>
        /// Gets or sets the pieces received.
        /// </summary>
        /// <value>The pieces received.</value>
        int PiecesReceived { get; set; }

        /// <summary>
        /// Gets or sets the location.
        /// </summary>
        /// <value>The location.</value>
        ErtsWarehouseLocation Location { get; set; }

        /// <summary>
        /// Gets or sets the warehouse location reference.
        /// </summary>
        /// <value>The warehouse location reference.</value>
        string WarehouseLocationReference { get; set; }

        /// <summary>
        /// Gets the customs status summary.
        /// </summary>
        /// <value>The customs status summary.</value>
        string CustomsStatusSummary { get; }

        /// <summary>
        /// Gets the related consignment.
        /// </summary>
        /// <value>The related consignment.</value>
        ErtsInventory RelatedConsignment { get; }

        /// <summary>
        /// Validates the data row.
        /// </summary>
        /// <param name="validationResults">The validation results.</param>
        void ValidateDataRow(List<IFailedValidationResult> validationResults);

        /// <summary>
        /// Checks the pieces mismatch.
        /// </summary>
        /// <param name="piecesMismatchResults">The pieces mismatch results.</param>
        void CheckPiecesMismatch(List<IFailedValidationResult> piecesMismatchResults);
    }
}
