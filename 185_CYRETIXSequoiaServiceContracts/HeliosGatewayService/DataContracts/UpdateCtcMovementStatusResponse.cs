/*
 * Response contract with no members, written as an empty message.
 */
namespace CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.DataContracts
{
    using System.Runtime.Serialization;

    [DataContract]
    [ProtoBuf.ProtoContract]
    public class UpdateCtcMovementStatusResponse
    {
    }
}
