/*
 * Response holding a raw message as a single XML string under tag 10.
 */
using System.Runtime.Serialization;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.CtcService.DataContracts
{
    [DataContract, ProtoContract]
    public class GetRawCtcMessageResponse
    {
        [DataMember, ProtoMember(10)]
        public string XmlMessage { get; set; }
    }
}
