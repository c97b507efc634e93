namespace CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.DataContracts
{
    /// <summary>
    /// Contains the safety and security declaration notification
    /// </summary>
    [ProtoBuf.ProtoContract]
    [System.Runtime.Serialization.DataContract]
    public class GetSafetyAndSecurityDeclarationNotificationHeliosResponse
    {
        /// <summary>
        /// The safety and security declaration notification
        /// </summary>
        [ProtoBuf.ProtoMember(10)]
        [System.Runtime.Serialization.DataMember]
        public string SafetyAndSecurityDeclarationNotification { get; set; }
    }
}
