/*
 * Request that selects records by shed code, shed location and the current airwaybill prefix and
 * master, and supplies a new prefix. Only the prefix has a new-value field; master appears only as
 * a current value.
 */
using System.Runtime.Serialization;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.QuanebexService.DataContracts
{
    [DataContract]
    [ProtoContract]
    public class UpdatePrefixOfLegacyQuanebexConsignmentsRequest
    {
        [DataMember]
        [ProtoMember(10)]
        public string ShedCode { get; set; }

        [DataMember]
        [ProtoMember(20)]
        public string ShedLocation { get; set; }

        [DataMember]
        [ProtoMember(30)]
        public string CurrentAirwaybillPrefix { get; set; }

        [DataMember]
        [ProtoMember(40)]
        public string CurrentAirwaybillMaster { get; set; }

        [DataMember]
        [ProtoMember(50)]
        public string NewAirwaybillPrefix { get; set; }

    }
}
