using System.Runtime.Serialization;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.MessageProcessingService.DataContracts.Request.Export
{
    /// <summary>
    /// Encapsulates the data required to initiate the process of sending a SendCdsOleDeclarationRequest.
    /// </summary>
    [DataContract]
    [ProtoContract]
    public class SendCdsOleDeclarationRequest
    {
        /// <summary>
        /// Gets or sets the Unique Consignment Reference Number.
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public string UniqueConsignmentReference { get; set; }
    }
}
