using System.Runtime.Serialization;
using CYRETIX.Sequoia.Service.Contracts.Events.Dto;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.JobService.DataContracts
{
    /// <summary>
    /// Response contract for GetJobLinkedWithCdsOfflineExportDeclaration operation.
    /// </summary>
    [ProtoContract, DataContract]
    public class GetJobLinkedWithCdsOfflineExportDeclarationResponse
    {
        /// <summary>
        /// Gets or sets the job identifier linked with Cds Offline Export Declaration.
        /// </summary>
        [ProtoMember(10), DataMember]
        public EntityIdentifierDto JobIdentifier { get; set; }
    }
}
