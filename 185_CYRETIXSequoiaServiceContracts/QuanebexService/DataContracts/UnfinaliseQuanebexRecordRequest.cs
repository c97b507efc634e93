/*
 * Request with the same seven fields and tags as FinaliseQuanebexRecordRequest: shed code and
 * location, airwaybill prefix, master, house, split reference and Notes. Keeping the two aligned
 * lets a caller build either one from the same values. Changing a tag here would break existing
 * protobuf clients.
 */
using System.Runtime.Serialization;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.QuanebexService.DataContracts
{
    [DataContract]
    [ProtoContract]
    public class UnfinaliseQuanebexRecordRequest
    {
        [DataMember]
        [ProtoMember(10)]
        public string ShedCode { get; set; }

        [DataMember]
        [ProtoMember(20)]
        public string ShedLocation { get; set; }

        [DataMember]
        [ProtoMember(30)]
        public string AirwaybillPrefix { get; set; }

        [DataMember]
        [ProtoMember(40)]
        public string AirwaybillMaster { get; set; }

        [DataMember]
        [ProtoMember(50)]
        public string AirwaybillHouse { get; set; }

        [DataMember]
        [ProtoMember(60)]
        public string AirwaybillSplitReference { get; set; }

        [DataMember]
        [ProtoMember(70)]
        public string Notes { get; set; }
        
    }
}
