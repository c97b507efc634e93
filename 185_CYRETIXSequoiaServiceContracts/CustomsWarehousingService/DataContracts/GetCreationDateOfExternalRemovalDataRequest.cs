/*
 * Request contract carrying one file path string, under protobuf tag 10, whose creation date is
 * asked for.
 */
using System.Runtime.Serialization;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.CustomsWarehousingService.DataContracts
{
    [DataContract]
    [ProtoContract]
    public class GetCreationDateOfExternalRemovalDataRequest
    {
        [DataMember]
        [ProtoMember(10)]
        public string FilePath { get; set; }
    }
}
