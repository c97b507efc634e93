/*
 * Declares no members, so it serializes as an empty message in both formats.
 */
namespace CYRETIX.Sequoia.Service.Contracts.JobService.DataContracts
{
    using System.Runtime.Serialization;
    using CYRETIX.Sequoia.Service.Contracts.JobService.Dto;
    using ProtoBuf;

    [DataContract]
    [ProtoContract]
    public class UnlinkDeclarationResponse
    {
    }
}
