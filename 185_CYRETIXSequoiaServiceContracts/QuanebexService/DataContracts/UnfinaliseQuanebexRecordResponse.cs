/*
 * Response with the same shape as FinaliseQuanebexRecordResponse. It returns a nullable date and a
 * QuanebexInventoryStatus1SetEvent under protobuf tags 1 and 2.
 */
using System.Runtime.Serialization;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.QuanebexService.DataContracts
{
    [DataContract]
    [ProtoContract]
    public class UnfinaliseQuanebexRecordResponse
    {
        [DataMember]
        [ProtoMember(1)]
        public System.DateTime? TimeZoneAwareDate { get; set; }

        [DataMember]
        [ProtoMember(2)]
        public CYRETIX.Sequoia.Common.Domain.Events.QuanebexInventoryStatus1SetEvent QuanebexInventoryStatus1SetEvent { get; set; }
    }
}
