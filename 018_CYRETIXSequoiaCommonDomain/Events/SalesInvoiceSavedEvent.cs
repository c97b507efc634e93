/*
 * Holds a saved sales invoice's id together with related job-costing header ids and saved sale
 * ids. Both lists start null.
 */
using System;
using System.Collections.Generic;

namespace CYRETIX.Sequoia.Common.Domain.Events
{
    [Serializable]
    public class SalesInvoiceSavedEvent
    {
        public List<Guid> JobCostingHeaderIds { get; set; }
        public Guid SalesInvoiceId { get; set; }
        public IList<Guid> SavedSales { get; set; }
    }
}
