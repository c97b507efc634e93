/*
 * Describes one declaration data element by name, number and SAD box number, with four flags for
 * import, export, header and item scope.
 */
using System;
using System.Runtime.Serialization;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.CdsService.Dto
{
    [DataContract, ProtoContract]
    public class CdsDeclarationDataElementDto
    {
        [DataMember, ProtoMember(10)]
        public Guid CdsDeclarationDataElementId { get; set; }

        [DataMember, ProtoMember(20)]
        public string DataElementName { get; set; }

        [DataMember, ProtoMember(30)]
        public string DataElementNumber { get; set; }

        [DataMember, ProtoMember(40)]
        public string SadBoxNumber { get; set; }

        /// <summary>
        /// The four flags are independent, so one element may be marked for both import and export,
        /// or for both header and item.
        /// </summary>
        [DataMember, ProtoMember(50)]
        public bool IsImport { get; set; }

        [DataMember, ProtoMember(60)]
        public bool IsExport { get; set; }

        [DataMember, ProtoMember(70)]
        public bool IsHeader { get; set; }

        [DataMember, ProtoMember(80)]
        public bool IsItem { get; set; }
    }
}
