/*
 * Has no fields, so it serializes as an empty message.
 */
using ProtoBuf;
using System.Runtime.Serialization;

namespace CYRETIX.Sequoia.Service.Contracts.TransportationService.DataContracts
{
    [DataContract]
    [ProtoContract]
    public class GetIataOtherChargeCodeSummariesRequest
    {
    }
}
