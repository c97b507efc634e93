/*
 * Holds enterprise-level ocean documentation settings for WCF and protobuf-net: bill of lading
 * counts as ints, print switches, trading conditions text and a label image as raw bytes.
 */
namespace CYRETIX.Sequoia.Service.Contracts.ConfigurationService.Dto
{
    using System;
    using System.Runtime.Serialization;
    using ProtoBuf;

    [DataContract]
    [ProtoContract]
    public class EnterpriseOceanDocumentationConfigurationDto
    {
        #region Properties

        [DataMember]
        [ProtoMember(10)]
        public Guid EnterpriseOceanDocumentationConfigurationId { get; set; }

        /// <summary>
        /// The counts are signed ints with no range check in the contract, so zero or negative
        /// values serialize as given.
        /// </summary>
        [DataMember]
        [ProtoMember(20)]
        public int NumberOfOriginalBillsOfLading { get; set; }

        [DataMember]
        [ProtoMember(30)]
        public int NumberOfCopyHouseBillsOfLading { get; set; }

        [DataMember]
        [ProtoMember(40)]
        public bool PrintTradingConditions { get; set; }

        [DataMember]
        [ProtoMember(50)]
        public bool PrintHouseBillOfLadingWatermark { get; set; }

        [DataMember]
        [ProtoMember(60)]
        public string TradingConditions { get; set; }

        [DataMember]
        [ProtoMember(70)]
        public byte[] LabelImage { get; set; }

        [DataMember]
        [ProtoMember(80)]
        public bool PrintToThermalPrinter { get; set; }
        #endregion
    }
}
