/*
 * Holds validation error messages for a consignment security declaration in a list that starts
 * empty. Unlike ConsignmentSecurityDeclarationFault, it implements no interface and has no
 * protobuf tags.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace CYRETIX.Sequoia.Service.Contracts.TransportationService.Dto
{
    [DataContract]
    public class ConsignmentSecurityDeclarationValidationFault
    {
        [DataMember]
        public IList<string> ValidationErrors { get; set; }

        public ConsignmentSecurityDeclarationValidationFault()
        {
            ValidationErrors = new List<string>();
        }
    }
}
