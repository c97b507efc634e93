/*
 * Sends a barcode label to save, and the response carries the same DTO type under the name
 * BarcodeLabel instead of BarcodeLabelToSave.
 */
using ProtoBuf;
using System.Runtime.Serialization;
using CYRETIX.Sequoia.Service.Contracts.TransportationService.Dto;


namespace CYRETIX.Sequoia.Service.Contracts.TransportationService.DataContracts
{
    [DataContract]
    [ProtoContract]
    public class SaveBarcodeLabelRequest
    {

        [DataMember]
        [ProtoMember(10)]
        public BarcodeLabelDto BarcodeLabelToSave { get; set; }
    }
}
