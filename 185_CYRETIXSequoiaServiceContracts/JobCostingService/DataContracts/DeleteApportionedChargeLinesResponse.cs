/*
 * Empty reply to that delete; it has no members and returns no data to the caller.
 */
using System.Runtime.Serialization;
using CYRETIX.Sequoia.Service.Contracts.Events;
using CYRETIX.Sequoia.Service.Contracts.Events.Dto;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.JobCostingService.DataContracts
{
    [DataContract]
    [ProtoContract]
    public class DeleteApportionedChargeLinesResponse
    {
    }
}
