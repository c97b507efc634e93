namespace CYRETIX.Sequoia.Service.Contracts.UserService.DataContracts
{
    using System.Runtime.Serialization;
    using CYRETIX.Sequoia.Service.Contracts.BificService.Dto;

    using ProtoBuf;

    [DataContract]
    [ProtoContract]
    public class ProcessNotificationResponse
    {
    }
}
