using System.Runtime.Serialization;
using CYRETIX.Sequoia.Service.Contracts.Events.Dto;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.JobService.DataContracts
{
    /// <summary>
    /// GetJobLinkedWithCdsOfflineExportDeclarationRequest
    /// </summary>
    [ProtoContract, DataContract]
    public class GetJobLinkedWithCdsOfflineExportDeclarationRequest
    {
        /// <summary>
        /// Gets or sets the cds offline export declaration identifier about to process.
        /// </summary>
        [ProtoMember(10), DataMember]
        public EntityIdentifierDto CdsOfflineExportDeclarationIdentifier { get; set; }
    }
}
