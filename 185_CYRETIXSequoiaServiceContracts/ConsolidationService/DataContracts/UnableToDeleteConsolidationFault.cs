/*
 * Fault carrying validation messages that explain why a consolidation could not be deleted. The
 * constructor starts the list empty so messages can be added directly.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using CYRETIX.Sequoia.Service.Contracts.Events.Dto;

namespace CYRETIX.Sequoia.Service.Contracts.ConsolidationService.DataContracts
{
    [DataContract]
    public class UnableToDeleteConsolidationFault
    {
        [DataMember(Order = 10)]
        public IList<string> ValidationErrors { get; set; }

        public UnableToDeleteConsolidationFault()
        {
            ValidationErrors = new List<string>();
        }
    }
}
