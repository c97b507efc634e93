/*
 * Carries one outstanding sale row for IOutstandingSalesListItem as plain settable properties,
 * keyed through PrimaryKey by SaleID.
 */
namespace CYRETIX.Sequoia.Client.Data.Spot.Domain
{
    using System;
    using CYRETIX.Sequoia.Client.Data.Contracts.Domain.ListItems;

    public class OutstandingSalesListItem : IOutstandingSalesListItem
    {
        /// <summary>
        /// No storage of its own; each read returns SaleID.
        /// </summary>
        public Guid PrimaryKey
        {
            get
            {
                return this.SaleID;
            }
        }

        public Guid SaleID { get; set; }

        public Guid SaleStatusID { get; set; }

        public string Mode { get; set; }

        public string Type { get; set; }

        public string ChargeCodeDescription { get; set; }

        public string Reference { get; set; }

        public string Master { get; set; }

        public string House { get; set; }

        public string Split { get; set; }

        public string SaleCurrencyCode { get; set; }

        /// <summary>
        /// SaleAmount is a non-nullable decimal but SaleVat is a string, so no total can be formed
        /// here without parsing.
        /// </summary>
        public decimal SaleAmount { get; set; }

        public string SaleVat { get; set; }
        
        public DateTime CreatedOn { get; set; }

        public string CreatedBy { get; set; }

        public bool IsDeleted { get; set; }

        public DateTime? ModifiedOn { get; set; }
    }
}
