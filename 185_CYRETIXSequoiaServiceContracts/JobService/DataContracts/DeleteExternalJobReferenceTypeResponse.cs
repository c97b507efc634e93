/*
 * Declares no members, so it serializes as an empty message in both formats.
 */
namespace CYRETIX.Sequoia.Service.Contracts.JobService.DataContracts
{
    using CYRETIX.Sequoia.Service.Contracts.Events.Dto;
    using System.Runtime.Serialization;
    using ProtoBuf;

    [DataContract]
    [ProtoContract]
    public class DeleteExternalJobReferenceTypeResponse
    {
    }
}
