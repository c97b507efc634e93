using System;

namespace CYRETIX.Sequoia.Client.Data.Contracts.Domain.ListItems
{
    /// <summary>
    /// A row of the client's TransferBatch list, as the list service returns it.
    /// </summary>
    public interface ITransferBatchListItem : IRecordIdentifier
    {
        Guid TransferBatchID { get; set; }

        string BatchReference { get; set; }

        string Filename { get; set; }

        DateTime? ModifiedOn { get; set; }

        string ModifiedBy { get; set; }

        DateTime CreatedOn { get; set; }

        string CreatedBy { get; set; }

        string BatchTransferStatus { get; set; }

        int? NumberOfSales { get; set; }

        int? NumberOfActuals { get; set; }
    }
}
