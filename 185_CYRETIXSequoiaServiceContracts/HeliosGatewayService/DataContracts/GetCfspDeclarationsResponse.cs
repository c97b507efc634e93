/*
 * Response contract that returns a list of CfspDeclarationDto items under protobuf tag 10, typed
 * as IList for both WCF and protobuf-net.
 */
namespace CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.DataContracts
{
    using System.Collections.Generic;
    using System.Runtime.Serialization;
    using Dto;

    [DataContract]
    [ProtoBuf.ProtoContract]
    public class GetCfspDeclarationsResponse
    {
        [DataMember]
        [ProtoBuf.ProtoMember(10)]
        public IList<CfspDeclarationDto> CfspDeclarations { get; set; }
    }
}
