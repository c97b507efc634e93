/*
 * Asks for one warehouse site by its short code, a string sent under protobuf tag 10.
 */
using System.Runtime.Serialization;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.ConfigurationService.DataContracts
{
    [DataContract]
    [ProtoContract]
    public class GetWarehouseSiteRequest
    {
        [DataMember]
        [ProtoMember(10)]
        public string ShortCode { get; set; }
    }
}
