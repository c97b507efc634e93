/*
 * Represents a stock record entering the warehouse. It holds the depositor and owner parties, the
 * authorisation and site lookups, the arrival time and references, the items held and the
 * declaration made for them. The item list and declaration are not created here, so both stay null
 * until assigned.
 */
using System;
using System.Collections.Generic;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.CustomsWarehouse;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;

namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.CustomsWarehouse
{
    public class StockRecord : IStockRecord
    {
        public Guid Id { get; set; }
        public ISequoiaEntity Parent { get; set; }
        public IStockParty Depositor { get; set; }
        public IStockParty Owner { get; set; }
        public IWarehouseAuthorisationLookup WarehouseAuthorisationLookup { get; set; }
        public IWarehouseSiteLookup WarehouseSiteLookup { get; set; }
        public DateTime IntoWarehouseDateTime { get; set; }
        public string StockNumber { get; set; }
        public bool DutyPaid { get; set; }
        public string PurchaseOrder { get; set; }
        public string InvoiceNumber { get; set; }
        public string CustomerReference { get; set; }
        /// <summary>
        /// A plain flag: nothing in this class sets it from the state of the items or the
        /// declaration.
        /// </summary>
        public bool StockDetailsComplete { get; set; }
        public IList<IStockRecordItem> StockItems { get; set; }
        public IStockRecordDeclaration StockDeclaration { get; set; }
    }
}
