/*
 * Licence details as a serializable DTO: issue and expiry dates, issuer and recipient strings, a
 * list of module names and an organisation GUID. SequoiaLicenceDtoMapper copies these to and from
 * ISequoiaLicence by matching property names, so renaming one here drops it from that mapping
 * without any error.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.LicenceService.Dto
{
    [DataContract]
    [ProtoContract]
    public class SequoiaLicenceDto
    {
        [DataMember]
        [ProtoMember(10)]
        public DateTime IssuedDate { get; set; }
        [DataMember]
        [ProtoMember(20)]
        public string IssuedBy { get; set; }
        [DataMember]
        [ProtoMember(30)]
        public string IssuedTo { get; set; }
        [DataMember]
        [ProtoMember(40)]
        public DateTime ExpiryDate { get; set; }
        [DataMember]
        [ProtoMember(50)]
        public IList<string> ModuleNames { get; set; }
        [DataMember]
        [ProtoMember(60)]
        public Guid OrganisationId { get; set; }
    }
}
