/*
 * Fault payload holding validation messages as strings, with the list created empty; it has no
 * protobuf attributes, only DataContract ones.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace CYRETIX.Sequoia.Service.Contracts.JobCostingService.DataContracts
{
    [DataContract]
    public class SalesInvoiceValidationFault
    {
        public SalesInvoiceValidationFault()
        {
            ValidationErrors = new List<string>();
        }

        [DataMember]
        public IList<string> ValidationErrors { get; set; }
    }
}
