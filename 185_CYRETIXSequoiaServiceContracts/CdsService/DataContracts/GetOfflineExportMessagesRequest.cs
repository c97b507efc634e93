/*
 * Request looking up messages by a single consignment reference string.
 */
using System.Runtime.Serialization;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.CdsService.DataContracts
{    
    [DataContract]
    public class GetOfflineExportMessagesRequest
    {
        [DataMember]
        [ProtoMember(10)]
        public string UniqueConsignmentReference { get; set; }
    }
}
