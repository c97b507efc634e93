// Written for the build: the summary-invoice members of IJobCostingDataProvider (its "Summary Invoice Process Batch"), which no file of the
// first commit implements and no caller reaches yet. A summary invoice is a consolidated sales invoice
// (ISalesInvoiceData.IsConsolidated), so it is read and saved as a sales invoice. The [JobCosting] tables hold no link
// from a summary to other sales invoices, so the two lists that would need one are not supported.
using System;
using System.Collections.Generic;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using CYRETIX.Sequoia.DataProviders.JobCosting.PetaPoco.SalesInvoiceImplementation;

namespace CYRETIX.Sequoia.DataProviders.JobCosting.PetaPoco
{
    public partial class DataProvider
    {
        public ISalesInvoiceData GetSummaryInvoice(Guid summaryInvoiceId)
        {
            var salesInvoice = new SalesInvoiceImpl(m_DatabaseProvider).GetSalesInvoiceById(summaryInvoiceId);
            return salesInvoice != null && salesInvoice.IsConsolidated ? salesInvoice : null;
        }

        public void UpdateSummaryInvoice(ISalesInvoiceData summaryInvoice)
        {
            new SalesInvoiceImpl(m_DatabaseProvider).UpdateSalesInvoice(summaryInvoice);
        }

        public IList<ISalesInvoiceData> GetSalesInvoicesRelatedToSummary(Guid summaryInvoiceId)
        {
            throw new NotSupportedException("The JobCosting tables hold no link from a summary invoice to other sales invoices.");
        }

        public IList<ISalesInvoiceData> GetSalesInvoicesAwaitingAllocation(Guid invoiceeId)
        {
            throw new NotSupportedException("The JobCosting tables hold no link from a summary invoice to other sales invoices.");
        }
    }
}
