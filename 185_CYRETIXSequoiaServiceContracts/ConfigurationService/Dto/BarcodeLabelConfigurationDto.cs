/*
 * Carries barcode label settings through both WCF data contracts and protobuf-net: an image as raw
 * bytes, a default house label type as a plain int, and a thermal-printer switch.
 */
namespace CYRETIX.Sequoia.Service.Contracts.ConfigurationService.Dto
{
    using System.Runtime.Serialization;
    using ProtoBuf;

    [DataContract]
    [ProtoContract]
    public class BarcodeLabelConfigurationDto
    {
        [DataMember]
        [ProtoMember(10)]
        public byte[] Image { get; set; }

        [DataMember]
        [ProtoMember(20)]
        public int DefaultHouseBarcodeLabelType { get; set; }

        [DataMember]
        [ProtoMember(30)]
        public bool PrintToThermalPrinter { get; set; }
    }
}
