/*
 * Fault detail listing validation messages for a consignment security declaration link; its list
 * starts empty, though WCF deserialization does not run this constructor.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace CYRETIX.Sequoia.Service.Contracts.EntityLinkingService.DataContracts
{
    [DataContract]
    public class ConsignmentSecurityDeclarationInvalidLinkFault
    {
        [DataMember]
        public IList<string> ValidationErrors { get; set; }

        public ConsignmentSecurityDeclarationInvalidLinkFault()
        {
            this.ValidationErrors = new List<string>();
        }
    }
}
