/*
 * Request looking up an offline export declaration by consignment reference string.
 */
using System.Runtime.Serialization;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.CdsService.DataContracts
{
    [DataContract]
    [ProtoContract]
    public class GetCdsOfflineExportDeclarationRequest
    {
        [DataMember]
        [ProtoMember(10)]
        public string UniqueConsignmentReference { get; set; }
    }
}
