/*
 * Holds the identifier and the declaration and master UCR strings that an offline export message
 * request carries.
 */
namespace CYRETIX.Sequoia.Service.Contracts.CdsService.Dto
{
    using System;
    using LookupService.Dto;
    using System.Runtime.Serialization;
    using ProtoBuf;

    [DataContract]
    [ProtoContract]
    public class CdsOfflineExportMessageRequestDto
    {
        [DataMember]
        [ProtoMember(10)]
        public Guid CdsOfflineExportMessageRequestId { get; set; }

        /// <summary>
        /// The two UCR values are independent strings, and nothing here relates them.
        /// </summary>
        [DataMember]
        [ProtoMember(20)]
        public string DeclarationUcr { get; set; }

        [DataMember]
        [ProtoMember(30)]
        public string MasterUcr { get; set; }
    }
}
