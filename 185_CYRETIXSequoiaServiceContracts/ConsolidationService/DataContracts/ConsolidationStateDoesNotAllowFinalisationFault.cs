/*
 * Fault carrying validation messages for a consolidation whose state does not allow finalisation.
 * The constructor starts the list empty so senders can add to it straight away.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace CYRETIX.Sequoia.Service.Contracts.ConsolidationService.DataContracts
{
    [DataContract]
    public class ConsolidationStateDoesNotAllowFinalisationFault
    {
        [DataMember(Order = 10)]
        public IList<string> ValidationErrors { get; set; }

        public ConsolidationStateDoesNotAllowFinalisationFault()
        {
            ValidationErrors = new List<string>();
        }
    }
}
