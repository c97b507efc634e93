/*
 * Fault detail listing validation messages for a job costing header link; it carries data contract
 * attributes but no protobuf ones.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace CYRETIX.Sequoia.Service.Contracts.EntityLinkingService.DataContracts
{
    [DataContract]
    public class JobCostingHeaderInvalidLinkFault
    {
        [DataMember]
        public IList<string> ValidationErrors { get; set; }

        public JobCostingHeaderInvalidLinkFault()
        {
            this.ValidationErrors = new List<string>();
        }
    }
}
