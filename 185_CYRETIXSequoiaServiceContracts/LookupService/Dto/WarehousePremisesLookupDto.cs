using System;
using System.Runtime.Serialization;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.LookupService.Dto
{
    /// <summary>
    /// A Dto representing the Warehouse Premises generic lookup entity
    /// <summary>
    [ProtoContract]
    public class WarehousePremisesLookupDto
    {
        /// <summary>
        /// The id of the Warehouse Premises lookup entity
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public Guid Id { get; set; }

        /// <summary>
        /// Warehouse Premises lookup item Code
        /// </summary>
        [DataMember]
        [ProtoMember(20)]
        public string Code { get; set; }

        /// <summary>
        /// Warehouse Premises lookup item Name
        /// </summary>
        [DataMember]
        [ProtoMember(30)]
        public string Name { get; set; }

        /// <summary>
        /// Warehouse Premises lookup item IsActive
        /// </summary>
        [DataMember]
        [ProtoMember(40)]
        public bool IsActive { get; set; }

        /// <summary>
        /// CDS supervising office code
        /// </summary>
        [DataMember]
        [ProtoMember(50)]
        public string CdsSupervisingOfficeCode { get; set; }
    }
}
