/*
 * Groups a header's stock items, depositor and owner parties and one stock declaration under
 * StockHeaderId, for the IStockHeaderData contract. Only StockItems is created up front, and the
 * other references stay null until they are set.
 */
namespace CYRETIX.Sequoia.CustomsWarehousingService.CustomsWarehousingServiceImpl.Model
{
    using System;
    using System.Collections.Generic;

    using CYRETIX.Sequoia.DataProvider.Contracts.Model;

    internal class StockHeaderData : IStockHeaderData
    {
        #region Constructors and Destructors

        /// <summary>
        /// Starting StockItems as an empty list lets callers add items straight away without a null
        /// check; assigning through the setter can still replace it, including with null.
        /// </summary>
        public StockHeaderData()
        {
            this.StockItems = new List<IStockItemData>();
        }

        #endregion

        #region Properties

        public Guid StockHeaderId { get; set; }

        public IStockPartyData Depositor { get; set; }

        public IStockPartyData Owner { get; set; }

        public IList<IStockItemData> StockItems { get; set; }

        public IStockDeclarationData StockDeclaration { get; set; }

        public Guid WarehouseAuthorisationId { get; set; }

        public Guid WarehouseSiteId { get; set; }

        public DateTime IntoWarehouseDateTime { get; set; }

        public string StockNumber { get; set; }

        public bool DutyPaid { get; set; }

        public string PurchaseOrder { get; set; }

        public string InvoiceNumber { get; set; }

        public string CustomerReference { get; set; }

        public bool StockDetailsComplete { get; set; }

        public Guid CreatedBy { get; set; }

        public DateTime CreatedOn { get; set; }

        public Guid? ModifiedBy { get; set; }

        public DateTime? ModifiedOn { get; set; }

        #endregion
    }
}
