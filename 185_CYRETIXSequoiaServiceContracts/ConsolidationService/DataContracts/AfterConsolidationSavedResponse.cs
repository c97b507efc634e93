/*
 * Empty response for the after-save call; it carries no fields, only its type.
 */
using System.Runtime.Serialization;
using CYRETIX.Sequoia.Service.Contracts.Events.Dto;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.ConsolidationService.DataContracts
{
    [ProtoContract]
    [DataContract]
    public class AfterConsolidationSavedResponse
    {
    }
}
