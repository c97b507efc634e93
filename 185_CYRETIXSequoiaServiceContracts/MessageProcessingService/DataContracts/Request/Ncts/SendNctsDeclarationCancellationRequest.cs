using System.Runtime.Serialization;
using CYRETIX.Sequoia.Service.Contracts.Events.Dto;
using CYRETIX.Sequoia.Service.Contracts.UserService.Dto;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.MessageProcessingService.DataContracts.Request.Ncts
{
    /// <summary>
    /// Encapsulates the data required to initiate the process of sent a NctsDeclarationCancellation.
    /// </summary>
    [DataContract]
    [ProtoContract]
    public class SendNctsDeclarationCancellationRequest
    {
        /// <summary>
        /// Gets or sets the NctsDeclarationIdentifier identifier.
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public EntityIdentifierDto NctsDeclarationIdentifier { get; set; }

        /// <summary>
        /// Gets or sets the cancellation reason.
        /// </summary>
        [DataMember]
        [ProtoMember(15)]
        public string CancellationReason { get; set; }

        /// <summary>
        /// Gets or sets the requesting UserDto.
        /// </summary>
        [DataMember]
        [ProtoMember(20)]
        public UserInformationDto RequestingUser { get; set; }
    }
}
