/*
 * Fault detail holding a text message; it has DataContract attributes only, with no protobuf field
 * tags.
 */
using ProtoBuf;
using System.Runtime.Serialization;

namespace CYRETIX.Sequoia.Service.Contracts.DeclarationService.DataContracts
{
    [DataContract]
    public class DeclarationNotFoundFault
    {
        [DataMember]
        public string Message { get; set; }
    }
}
