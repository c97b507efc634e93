/*
 * Response contract that declares no members, so both serializers write it as an empty message.
 */
namespace CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.DataContracts
{
    using System.Runtime.Serialization;
    using Dto;

    [DataContract]
    [ProtoBuf.ProtoContract]
    public class GenerateFinalSupplementaryDeclarationReportAsyncResponse
    {
    }
}
