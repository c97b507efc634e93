/*
 * SalesInvoiceNumbers is not initialised here and stays null until a caller assigns a list.
 */
namespace CYRETIX.Sequoia.Common.Domain.Reports
{
    using System.Collections.Generic;

    public class JobReportJobCostingData
    {
        public List<string> SalesInvoiceNumbers { get; set; }

        public string Status { get; set; }
    }
}
