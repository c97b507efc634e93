/*
 * Response wrapping one response message DTO from the notification namespace under tag 10.
 */
using System.Runtime.Serialization;
using CYRETIX.Sequoia.Service.Contracts.CtcService.Dto.Notification;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.CtcService.DataContracts
{
    [DataContract, ProtoContract]
    public class GetMessageByIdResponse
    {
        [DataMember, ProtoMember(10)]        
        public CtcResponseDto ResponseMessage { get; set; }
    }
}
