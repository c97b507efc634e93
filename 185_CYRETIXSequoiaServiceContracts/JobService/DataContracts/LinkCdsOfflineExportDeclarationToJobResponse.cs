/*
 * Empty response for linking an offline export declaration to a job.
 */
using System.Runtime.Serialization;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.JobService.DataContracts
{
    [ProtoContract]
    [DataContract]
    public class LinkCdsOfflineExportDeclarationToJobResponse
    {
    }
}
