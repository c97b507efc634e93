namespace CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.DataContracts
{
    using System;

    /// <summary>
    /// Contains criteria for getting a safety and security declaration notification
    /// </summary>
    [ProtoBuf.ProtoContract]
    [System.Runtime.Serialization.DataContract]
    public class GetSafetyAndSecurityDeclarationNotificationHeliosRequest
    {
        /// <summary>
        /// The local reference number
        /// </summary>
        [ProtoBuf.ProtoMember(10)]
        [System.Runtime.Serialization.DataMember]
        public string LocalReferenceNumber { get; set; }

        /// <summary>
        /// The message identifier
        /// </summary>
        [ProtoBuf.ProtoMember(20)]
        [System.Runtime.Serialization.DataMember]
        public Guid MessageId { get; set; }
    }
}
