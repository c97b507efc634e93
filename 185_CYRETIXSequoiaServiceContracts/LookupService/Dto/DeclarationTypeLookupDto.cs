/*
 * Declaration type lookup row with id, code and name, plus import and export flags that are set
 * independently, under protobuf tags 10 to 50.
 */
using System;
using System.Runtime.Serialization;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.LookupService.Dto
{
    [ProtoContract]
    public class DeclarationTypeLookupDto
    {
        [DataMember]
        [ProtoMember(10)]
        public Guid Id { get; set; }

        [DataMember]
        [ProtoMember(20)]
        public string Code { get; set; }

        [DataMember]
        [ProtoMember(30)]
        public string Name { get; set; }

        [DataMember]
        [ProtoMember(40)]
        public bool IsImport { get; set; }

        [DataMember]
        [ProtoMember(50)]
        public bool IsExport { get; set; }
    }
}
