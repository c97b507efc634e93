/*
 * Response contract that returns one XmlMessage string, serialized by WCF and protobuf-net under
 * tag 10.
 */
namespace CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.DataContracts
{
    using System.Runtime.Serialization;
    
    [DataContract]
    [ProtoBuf.ProtoContract]
    public class GetCtcXmlMessageResponse
    {
        [DataMember]
        [ProtoBuf.ProtoMember(10)]
        public string XmlMessage { get; set; }
    }
}
