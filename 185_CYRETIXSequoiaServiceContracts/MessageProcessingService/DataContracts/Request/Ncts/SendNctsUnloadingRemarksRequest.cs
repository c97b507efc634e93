using System.Runtime.Serialization;
using CYRETIX.Sequoia.Service.Contracts.Events.Dto;
using CYRETIX.Sequoia.Service.Contracts.UserService.Dto;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.MessageProcessingService.DataContracts.Request.Ncts
{
    /// <summary>
    /// Encapsulates the data required to initiate the process of sent a Ncts Unloading Remarks.
    /// </summary>
    [DataContract]
    [ProtoContract]
    public class SendNctsUnloadingRemarksRequest
    {
        /// <summary>
        /// Gets or sets the unloading remarks identifier.
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public EntityIdentifierDto UnloadingRemarksIdentifier { get; set; }

        /// <summary>
        /// Gets or sets the requesting UserDto.
        /// </summary>
        [DataMember]
        [ProtoMember(20)]
        public UserInformationDto RequestingUser { get; set; }
    }
}
