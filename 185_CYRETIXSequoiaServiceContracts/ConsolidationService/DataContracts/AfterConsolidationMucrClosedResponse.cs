/*
 * Response message with no members; either serializer writes it with no fields.
 */
using System.Runtime.Serialization;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.ConsolidationService.DataContracts
{
    [ProtoContract]
    [DataContract]
    public class AfterConsolidationMucrClosedResponse
    {
    }
}
