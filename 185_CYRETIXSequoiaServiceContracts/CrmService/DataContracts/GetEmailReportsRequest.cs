namespace CYRETIX.Sequoia.Service.Contracts.CrmService.DataContracts
{
    using global::ProtoBuf;
    using System.Runtime.Serialization;
    using CYRETIX.Sequoia.Service.Contracts.Events.Dto;

    /// <summary>
    /// Data contract defining the GetEmailReports request.
    /// </summary>
    [DataContract]
    [ProtoContract]
    public class GetEmailReportsRequest
    {
        /// <summary>
        /// Gets or sets the unique reference for the associated account
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public EntityIdentifierDto AssociatedAccountIdentifier { get; set; }
    }
}
