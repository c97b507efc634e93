namespace CYRETIX.Sequoia.Service.Contracts.IcsDeclarationService.DataContracts
{
    using ProtoBuf;
    using System.Runtime.Serialization;

    /// <summary>
    /// The generate ICS declaration report response.
    /// </summary>
    [DataContract]
    [ProtoContract]
    public class GenerateIcsDeclarationReportResponse
    {
    }

    /// <summary>
    /// The generate ICS declaration report request.
    /// </summary>
    [DataContract]
    [ProtoContract]
    public class GenerateIcsDeclarationReportRequest
    {
        /// <summary>
        /// Gets or sets the local reference number.
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public string LocalReferenceNumber { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether suppress print.
        /// </summary>
        [DataMember]
        [ProtoMember(20)]
        public bool SuppressPrint { get; set; }
    }
}
