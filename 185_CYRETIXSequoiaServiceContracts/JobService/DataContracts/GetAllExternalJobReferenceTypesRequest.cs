/*
 * Request with no members; it serializes as an empty message.
 */
namespace CYRETIX.Sequoia.Service.Contracts.JobService.DataContracts
{
    using System.Runtime.Serialization;
    using ProtoBuf;

    [DataContract]
    [ProtoContract]
    public class GetAllExternalJobReferenceTypesRequest
    {
    }
}
