using System.Collections.Generic;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Common.Validation;

namespace CYRETIX.Sequoia.Client.Erts.AmendGoodsReceipt
{
    /// <summary>
    /// Presentation layer class to hold data for amended goods receipt values.
    /// </summary>
    public interface IAmendGoodsReceiptDataRow
    {
        /// <summary>
        /// Gets the pieces.
        /// </summary>
        /// <value>The number of pieces originally received.</value>
        int OriginalPiecesReceived { get; }

        /// <summary>
        /// Gets the original warehouse location reference.
        /// </summary>
        string OriginalWarehouseLocationReference { get; }

        /// <summary>
        /// Gets the original location.
        /// </summary>
        ErtsWarehouseLocation OriginalLocation { get; }

        /// <summary>
        /// Gets the erts inventory receipt record.
        /// </summary>
        /// <value>The erts inventory receipt record.</value>
        ErtsInventoryReceipt ErtsInventoryReceiptRecord { get; }

        /// <summary>
        /// Gets or sets the pieces.
        /// </summary>
        /// <value>The pieces.</value>
        int Pieces { get; set; }

        /// <summary>
        /// Gets or sets the warehouse location reference.
        /// </summary>
        string WarehouseLocationReference { get; set; }

        /// <summary>
        /// Gets or sets the location.
        /// </summary>
        ErtsWarehouseLocation Location { get; set; }

        /// <summary>
        /// Gets the reference.
        /// </summary>
        /// <value>The reference.</value>
        string Reference { get; }

        /// <summary>
        /// Gets the data changed.
        /// </summary>
        bool RowDataChanged { get; }

        /// <summary>
        /// Validates for the anomalies
        /// </summary>
        /// <param name="validationResults">List of validation results</param>
        void ValidateThis(List<IFailedValidationResult> validationResults);
    }
}
