namespace CYRETIX.Sequoia.Service.Contracts.IcsDeclarationService.Dto
{
    using ProtoBuf;
    using System.Runtime.Serialization;

    /// <summary>
    /// Contains the transport document for either the MRN or the BOX, e.g. a ref to container, ABP, NTS identifier, customs seal
    /// </summary>
    [DataContract]
    [ProtoContract]
    public class IcsTransportDocumentDto
    {
        /// <summary>
        /// Gets or sets the number of the document. e.g. 12345 65432 ABCD01 2345678 (In this case is the parcel number with the NSP as the prefix)
        /// </summary>
        [DataMember]
        [ProtoMember(1)]
        public string DocumentNumber { get; set; }

        /// <summary>
        /// Gets or sets the type code for the document. e.g. N730 (In this case is a parcel ID showing within the containr/vehicle)
        /// </summary>
        [DataMember]
        [ProtoMember(2)]
        public string Type { get; set; }
    }
}
