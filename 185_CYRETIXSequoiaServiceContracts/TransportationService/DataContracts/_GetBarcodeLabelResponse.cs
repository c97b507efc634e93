/*
 * Reply to a barcode label request under tags 10, 20 and 30. It holds the label record, its image
 * as raw bytes, and a flag that tells the caller whether to print to a thermal printer.
 */
using System.Runtime.Serialization;
using CYRETIX.Sequoia.Service.Contracts.TransportationService.Dto;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.TransportationService.DataContracts
{
    [DataContract]
    [ProtoContract]
    public class GetBarcodeLabelResponse
    {
        [DataMember]
        [ProtoMember(10)]
        public BarcodeLabelDto BarcodeLabel { get; set; }

        [DataMember]
        [ProtoMember(20)]
        public byte[] BarcodeImage { get; set;}

		[DataMember]
        [ProtoMember(30)]
        public bool PrintToThermalPrinter { get; set; }
	}
}
