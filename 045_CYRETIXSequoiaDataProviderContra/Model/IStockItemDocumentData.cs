#region

using System;

#endregion

namespace CYRETIX.Sequoia.DataProvider.Contracts.Model
{
    /// <summary>
    ///     Domain entity to hold document code information for a given stock held against a principle.
    ///     Each item can have many.
    /// </summary>
    public interface IStockItemDocumentData
    {
        Guid StockItemDocumentId { get; set; }

        Guid StockItemId { get; set; }

        string DocumentCode { get; set; }

        string DocumentReference { get; set; }

        string DocumentStatus { get; set; }

        Nullable<DateTime> DocumentExpiryDate { get; set; }

        string Part { get; set; }

        Nullable<double> Quantity { get; set; }

        string Reason { get; set; }

        string Units { get; set; }

        string IssuingAuthority { get; set; }
    }
}
