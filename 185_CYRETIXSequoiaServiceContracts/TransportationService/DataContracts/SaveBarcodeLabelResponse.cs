/*
 * Returns the barcode label after saving, and only the property name differs from the request,
 * with both using tag 10.
 */
using ProtoBuf;
using System.Runtime.Serialization;
using CYRETIX.Sequoia.Service.Contracts.TransportationService.Dto;


namespace CYRETIX.Sequoia.Service.Contracts.TransportationService.DataContracts
{
    [DataContract]
    [ProtoContract]
    public class SaveBarcodeLabelResponse
    {

        [DataMember]
        [ProtoMember(10)]
        public BarcodeLabelDto BarcodeLabel { get; set; }
    }
}
