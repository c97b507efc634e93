/*
 * Carries one outstanding accrual row for IOutstandingAccrualsListItem as plain settable
 * properties, keyed through PrimaryKey by AccrualID.
 */
namespace CYRETIX.Sequoia.Client.Data.Spot.Domain
{
    using System;
    using CYRETIX.Sequoia.Client.Data.Contracts.Domain.ListItems;

    public class OutstandingAccrualsListItem : IOutstandingAccrualsListItem
    {
        /// <summary>
        /// Each read returns AccrualID; there is no setter.
        /// </summary>
        public Guid PrimaryKey
        {
            get
            {
                return this.AccrualID;
            }
        }

        public Guid AccrualID { get; set; }

        public Guid AccrualStatusID { get; set; }

        public string Mode { get; set; }

        public string Type { get; set; }

        public string Reference { get; set; }

        public string Supplier { get; set; }

        public string ChargeCodeDescription { get; set; }

        public string Master { get; set; }

        public string House { get; set; }

        public string Split { get; set; }

        public string AccrualCurrencyCode { get; set; }

        /// <summary>
        /// AccrualAmount is a non-nullable decimal while AccrualVat is a string, so the VAT part
        /// cannot be added to the amount without parsing.
        /// </summary>
        public decimal AccrualAmount { get; set; }

        public string AccrualVat { get; set; }

        public DateTime CreatedOn { get; set; }

        public string CreatedBy { get; set; }

        public bool IsDeleted { get; set; }

        public DateTime? ModifiedOn { get; set; }
    }
}
