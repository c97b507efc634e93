/*
 * Fault payload holding validation messages. The list starts empty for code that builds the fault,
 * but DataContractSerializer skips the constructor, so a received fault can hold null.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace CYRETIX.Sequoia.Service.Contracts.JobCostingService.DataContracts
{
    [DataContract]
    public class NoChargeLinesAvailableToInvoiceFault
    {
        public NoChargeLinesAvailableToInvoiceFault()
        {
            ValidationErrors = new List<string>();
        }

        [DataMember]
        public IList<string> ValidationErrors { get; set; }
    }
}
