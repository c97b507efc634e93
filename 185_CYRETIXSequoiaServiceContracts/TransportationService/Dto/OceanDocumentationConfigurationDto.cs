using System;
using System.Runtime.Serialization;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.TransportationService.Dto
{
    /// <summary>
    /// Represents the Ocean Documentation Configuration DTO.
    /// </summary>
    [DataContract]
    [ProtoContract]
    public class OceanDocumentationConfigurationDto
    {
        /// <summary>
        /// Gets or sets the configuration Id.
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public Guid Id { get; set; }

        /// <summary>
        /// Gets or sets the number of original bills of lading.
        /// </summary>
        [DataMember]
        [ProtoMember(30)]
        public int NumberOfOriginalBillsOfLading { get; set; }

        /// <summary>
        /// Gets or sets the number of copy house bills of lading.
        /// </summary>
        [DataMember]
        [ProtoMember(40)]
        public int NumberOfCopyHouseBillsOfLading { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether [print trading conditions].
        /// </summary>
        /// <value>
        /// <c>true</c> if [print trading conditions]; otherwise, <c>false</c>.
        /// </value>
        [DataMember]
        [ProtoMember(50)]
        public bool PrintTradingConditions { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether [print house bill of lading watermark].
        /// </summary>
        /// <value>
        /// <c>true</c> if [print house bill of lading watermark]; otherwise, <c>false</c>.
        /// </value>
        [DataMember]
        [ProtoMember(60)]
        public bool PrintHouseBillOfLadingWatermark { get; set; }

        /// <summary>
        /// Gets or sets the trading conditions.
        /// </summary>
        /// <value>
        /// The trading conditions.
        /// </value>
        [DataMember]
        [ProtoMember(70)]
        public string TradingConditions { get; set; }

        /// <summary>
        /// Gets or sets the label image.
        /// </summary>
        /// <value>
        /// The label image.
        /// </value>
        [DataMember]
        [ProtoMember(75)]
        public byte[] LabelImage { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether to print to thermal printer.
        /// </summary>
        /// <value>
        ///   <c>true</c> if [print to thermal printer]; otherwise, <c>false</c>.
        /// </value>
        [DataMember]
        [ProtoMember(77)]
        public bool PrintToThermalPrinter { get; set; }

        /// <summary>
        /// Gets or sets the site id.
        /// </summary>
        /// <value>
        /// The site id.
        /// </value>
        [DataMember]
        [ProtoMember(80)]
        public Guid SiteId { get; set; }

        /// <summary>
        /// Gets or sets the main house bill of lading logo.
        /// </summary>
        /// <value>
        /// The main house bill of lading logo.
        /// </value>
        [DataMember]
        [ProtoMember(90)]
        public byte[] MainHouseBillOfLadingLogo { get; set; }

        /// <summary>
        /// Gets or sets the additional house bill of lading logo.
        /// </summary>
        /// <value>
        /// The additional house bill of lading logo.
        /// </value>
        [DataMember]
        [ProtoMember(100)]
        public byte[] AdditionalHouseBillOfLadingLogo { get; set; }

        /// <summary>
        /// Gets or sets the standard shipping note logo.
        /// </summary>
        /// <value>
        /// The standard shipping note logo.
        /// </value>
        [DataMember]
        [ProtoMember(110)]
        public byte[] StandardShippingNoteLogo { get; set; }

        /// <summary>
        /// Gets or sets the ocean manifest logo.
        /// </summary>
        /// <value>
        /// The ocean manifest logo.
        /// </value>
        [DataMember]
        [ProtoMember(120)]
        public byte[] OceanManifestLogo { get; set; }
    }
}
