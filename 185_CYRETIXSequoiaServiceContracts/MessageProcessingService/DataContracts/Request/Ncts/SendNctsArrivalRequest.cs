using System.Runtime.Serialization;
using CYRETIX.Sequoia.Service.Contracts.Events.Dto;
using CYRETIX.Sequoia.Service.Contracts.UserService.Dto;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.MessageProcessingService.DataContracts.Request.Ncts
{
    /// <summary>
    /// Encapsulates the data required to initiate the process of sent a Ncts arrival.
    /// </summary>
    [DataContract]
    [ProtoContract]
    public class SendNctsArrivalRequest
    {
        /// <summary>
        /// Gets or sets the ncts arrival identifier.
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public EntityIdentifierDto ArrivalIdentifier { get; set; }

        /// <summary>
        /// Gets or sets the requesting UserDto.
        /// </summary>
        [DataMember]
        [ProtoMember(20)]
        public UserInformationDto RequestingUser { get; set; }
    }
}
