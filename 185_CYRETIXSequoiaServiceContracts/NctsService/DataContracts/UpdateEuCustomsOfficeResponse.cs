/*
 * Response contract with no members, so completing the call is the only result.
 */
namespace CYRETIX.Sequoia.Service.Contracts.NctsService.DataContracts
{
    using System.Runtime.Serialization;
    using ProtoBuf;

    [DataContract]
    [ProtoContract]
    public class UpdateEuCustomsOfficeResponse
    {
    }
}
