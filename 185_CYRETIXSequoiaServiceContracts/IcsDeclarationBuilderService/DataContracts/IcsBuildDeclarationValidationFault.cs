/*
 * Fault contract listing validation error messages from declaration building; the constructor
 * starts the list empty so messages can be appended directly.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace CYRETIX.Sequoia.Service.Contracts.IcsDeclarationBuilderService.DataContracts
{
    [DataContract]
    public class IcsBuildDeclarationValidationFault
    {
        [DataMember]
        [ProtoBuf.ProtoMember(10)]
        public IList<string> ValidationErrors { get; set; }

        public IcsBuildDeclarationValidationFault()
        {
            // Initialize
            this.ValidationErrors = new List<string>();
        }
    }
}
