/*
 * Request wrapping one message notification information DTO under protobuf tag 10.
 */
using System.Runtime.Serialization;
using CYRETIX.Sequoia.Service.Contracts.CdsService.Dto;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.CdsService.DataContracts
{
    [DataContract]
    [ProtoContract]
    public class SaveDeclarationNotificationMessageRequest
    {
        /// <summary>
        /// Omitted from the output when null.
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public CdsMessageNotificationInformationDto MessageNotification { get; set; }
    }
}
