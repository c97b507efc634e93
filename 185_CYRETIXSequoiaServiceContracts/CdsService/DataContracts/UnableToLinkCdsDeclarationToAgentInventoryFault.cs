/*
 * Carries a list of validation error strings, created empty in the constructor so code building
 * the object can append messages immediately.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.CdsService.DataContracts
{
    [DataContract]
    public class UnableToLinkCdsDeclarationToAgentInventoryFault
    {
        public UnableToLinkCdsDeclarationToAgentInventoryFault()
        {
            // This initialisation is skipped when DataContractSerializer deserializes, so received
            // instances may carry null.
            ValidationErrors = new List<string>();
        }

        [DataMember]
        [ProtoMember(10)]
        public IList<string> ValidationErrors { get; set; }
    }
}
