namespace CYRETIX.Sequoia.Service.Contracts.CtcService.DataContracts
{
    using System;
    using System.Runtime.Serialization;
    using ProtoBuf;

    /// <summary>
    /// represents a request to print an unloading permission report from the
    /// movement list page
    /// </summary>
    [DataContract]
    [ProtoContract]
    public class GenerateUnloadingPermissionReportRequest
    {
        /// <summary>
        /// Gets or sets the target trader reference
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public string TraderReference { get; set; }

        /// <summary>
        /// Gets or sets the target movement reference number
        /// </summary>
        [DataMember]
        [ProtoMember(20)]
        public string MovementReferenceNumber { get; set; }

        /// <summary>
        /// Gets or sets the message id regarding unloading permission
        /// </summary>
        [DataMember]
        [ProtoMember(30)]
        public Guid MessageId { get; set; }
    }
}
