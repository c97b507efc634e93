/*
 * Holds one transfer batch row for ITransferBatchListItem as plain settable properties, keyed
 * through PrimaryKey by TransferBatchID.
 */
namespace CYRETIX.Sequoia.Client.Data.Spot.Domain
{
    using System;
    using CYRETIX.Sequoia.Client.Data.Contracts.Domain.ListItems;

    public class TransferBatchListItem : ITransferBatchListItem
    {
        public Guid PrimaryKey
        {
            get
            {
                return this.TransferBatchID;
            }
        }

        public Guid TransferBatchID { get; set; }

        public string BatchReference { get; set; }

        public string Filename { get; set; }

        public DateTime? ModifiedOn { get; set; }

        public string ModifiedBy { get; set; }

        public DateTime CreatedOn { get; set; }

        public string CreatedBy { get; set; }

        public string BatchTransferStatus { get; set; }

        /// <summary>
        /// NumberOfSales and NumberOfActuals are nullable counts, so null stays apart from zero;
        /// nothing checks that they are non-negative.
        /// </summary>
        public int? NumberOfSales { get; set; }

        public int? NumberOfActuals { get; set; }
    }
}
