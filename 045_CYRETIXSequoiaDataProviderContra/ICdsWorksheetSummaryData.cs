/*
 * Summary fields for one CDS worksheet as returned by GetWorksheetsToImport. ShipmentDate and
 * Finalised are nullable DateTime values, so they can be absent. WorksheetType is a plain string
 * here, not the WorksheetType enum.
 */
using System;

namespace CYRETIX.Sequoia.DataProvider.Contracts
{
    public interface ICdsWorksheetSummaryData
    {
        Guid WorksheetHeaderId { get; set; }

        Guid CustomerId { get; set; }

        DateTime CreatedOn { get; set; }

        string WorksheetReference { get; set; }

        string InvoiceNumber { get; set; }

        string PurchaseOrderNumber { get; set; }

        string DeliveryTerms { get; set; }

        string DeliveryTermsLocation { get; set; }

        string DeliveryTermsLocode { get; set; }

        string WorksheetType { get; set; }

        DateTime? ShipmentDate { get; set; }

        string ShipmentMaster { get; set; }

        string ShipmentHouse { get; set; }

        DateTime? Finalised { get; set; }

        string TransportIdentifier { get; set; }

        bool IsUsed { get; set; }
    }
}
