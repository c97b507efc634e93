/*
 * Request to produce an export declaration report for one declaration, with two flags that shape
 * the output.
 */
using CYRETIX.Sequoia.Service.Contracts.Events.Dto;
using ProtoBuf;
using System.Runtime.Serialization;

namespace CYRETIX.Sequoia.Service.Contracts.CdsService.DataContracts
{
    [DataContract]
    [ProtoContract]
    public class GenerateExportDeclarationReportRequest
    {
        [DataMember]
        [ProtoMember(10)]
        public EntityIdentifierDto CdsDeclarationIdentifier { get; set; }

        /// <summary>
        /// Both booleans default to false when unset, so printing is not suppressed and the
        /// pre-lodged variant is not chosen unless requested.
        /// </summary>
        [DataMember]
        [ProtoMember(20)]
        public bool SuppressPrint { get; set; }

        [DataMember]
        [ProtoMember(30)]
        public bool IsPreLodgedDeclarationReport { get; set; }
    }
}
