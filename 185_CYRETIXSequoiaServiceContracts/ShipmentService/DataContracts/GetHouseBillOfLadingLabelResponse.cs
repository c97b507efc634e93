using System.Runtime.Serialization;
using CYRETIX.Sequoia.Service.Contracts.ShipmentService.Dto;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.ShipmentService.DataContracts
{
    /// <summary>
    /// it is used when getting data for printing FWB/HWBs.
    /// </summary>
    [DataContract]
    [ProtoContract]
    public class GetHouseBillOfLadingLabelResponse
    {
        [DataMember]
        [ProtoMember(10)]
        public HouseBillOfLadingLabelDto LabelData { get; set; }
    }
}
