/*
 * Request that sets a declaration's status by entity identifier; it has the same status and
 * timestamp fields as UpdateCdsDeclarationStatusByLrnRequest, under tags 10, 20 and 30.
 */
using System;
using System.Runtime.Serialization;
using CYRETIX.Sequoia.Service.Contracts.Events.Dto;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Dto;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.CdsService.DataContracts
{
    [DataContract]
    [ProtoContract]
    public class UpdateCdsDeclarationStatusRequest
    {
        /// <summary>
        /// This entity identifier takes the place of the LRN string used by the ByLrn variant.
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public EntityIdentifierDto CdsDeclarationIdentifier { get; set; }

        /// <summary>
        /// A status lookup DTO from the LookupService namespace; a null value is omitted from the
        /// output.
        /// </summary>
        [DataMember]
        [ProtoMember(20)]
        public CdsDeclarationStatusLookupDto CdsDeclarationStatus { get; set; }

        /// <summary>
        /// A value type, so when it is never set it holds DateTime.MinValue rather than null.
        /// </summary>
        [DataMember]
        [ProtoMember(30)]
        public DateTime StatusDateTime { get; set; }
    }
}
