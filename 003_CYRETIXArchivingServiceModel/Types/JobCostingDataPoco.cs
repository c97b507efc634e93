/*
 * Holds the invoice numbers of a job costing, which is attached to archives, shipments and jobs.
 */
using System.Collections.Generic;

namespace CYRETIX.Archiving.ServiceModel.Types
{
    public class JobCostingDataPoco
    {
        public IList<string> InvoiceNumbers { get; set; }
    }
}
