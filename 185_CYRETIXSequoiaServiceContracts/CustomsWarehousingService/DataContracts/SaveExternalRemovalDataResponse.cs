/*
 * Response returning an external removal header DTO from the save call, using the same field 10
 * tag as the request so both share one wire layout.
 */
namespace CYRETIX.Sequoia.Service.Contracts.CustomsWarehousingService.DataContracts
{
    using System.Runtime.Serialization;

    using CYRETIX.Sequoia.Service.Contracts.CustomsWarehousingService.Dto;

    using global::ProtoBuf;

    [DataContract]
    [ProtoContract]
    public class SaveExternalRemovalDataResponse
    {
        [DataMember]
        [ProtoMember(10)]
        public ExternalRemovalHeaderDto ExternalRemovalHeader { get; set; }
    }
}
