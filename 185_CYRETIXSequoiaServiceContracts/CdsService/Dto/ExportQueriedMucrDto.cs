/*
 * Describes a queried MUCR: UCR, parent MUCR, route and status of entry, and a Shut flag; the
 * query response uses it for the queried, parent and child MUCRs.
 */
using System.Runtime.Serialization;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.CdsService.Dto
{
    [DataContract]
    [ProtoContract(SkipConstructor = true)]
    public class ExportQueriedMucrDto
    {
        [DataMember]
        [ProtoMember(100)]
        public string Ucr { get; set; }

        [DataMember]
        [ProtoMember(200)]
        public string ParentMucr { get; set; }

        [DataMember]
        [ProtoMember(300)]
        public string RouteOfEntry { get; set; }

        [DataMember]
        [ProtoMember(400)]
        public string StatusOfEntry { get; set; }

        [DataMember]
        [ProtoMember(500)]
        public bool Shut { get; set; }
    }
}
