// Written for the build: the FHL (house waybill manifest) message schema that 168's SendFhlMessage deserialises and its
// FHL manifest mappers read, which no file of the first commit declares; laid out as the FWB message classes of
// CYRETIX.Sequoia.Api.Common.Domain.Fwb (xsd.exe style), with the members the mappers read.
using System;
using System.Xml.Serialization;

namespace CYRETIX.Sequoia.Api.Common.Domain.Fhl
{
    /// <summary>An FHL message: the master air waybill it belongs to and its house waybills, either all with their parties
    /// (messageWithParty) or all without (messageNoParty).</summary>
    [Serializable]
    [XmlType(AnonymousType = true, Namespace = "cyretix.org.uk/Sequoia/Fhl")]
    [XmlRoot(Namespace = "cyretix.org.uk/Sequoia/Fhl", IsNullable = false)]
    public partial class fhlMessage
    {
        /// <summary>
        /// Read as the masterAwbConsignmentDetail element in the Fhl namespace, and serves as the
        /// master air waybill for every house waybill listed in Items.
        /// </summary>
        public masterAwbConsignmentDetail masterAwbConsignmentDetail { get; set; }

        /// <summary>
        /// On reading, the element name chooses the class of each entry. On writing, the runtime
        /// type chooses the element name. The class does not stop the two kinds being mixed, so a
        /// reader tests each entry for messageWithParty before it reads parties.
        /// </summary>
        [XmlElement("messageWithParty", typeof(messageWithParty))]
        [XmlElement("messageNoParty", typeof(messageNoParty))]
        public object[] Items { get; set; }
    }

    [Serializable]
    [XmlType(Namespace = "cyretix.org.uk/Sequoia/Fhl")]
    public partial class masterAwbConsignmentDetail
    {
        public string airlinePrefix { get; set; }
        public string awbSerialNumber { get; set; }
        public string airportCodeOfOrigin { get; set; }
        public string airportCodeOfDestination { get; set; }
        /// <summary>
        /// Kept as text, so content passes through as written. The house summary's numberOfPieces
        /// is an int and fails deserialisation on non-numeric text.
        /// </summary>
        public string numberOfPieces { get; set; }
        public string weightCode { get; set; }
        /// <summary>
        /// Parsed as a decimal, so non-numeric text makes deserialisation throw. If the element is
        /// missing, the value stays 0.
        /// </summary>
        public decimal weight { get; set; }
    }

    /// <summary>A house waybill of the FHL message without its parties.</summary>
    [Serializable]
    [XmlType(Namespace = "cyretix.org.uk/Sequoia/Fhl")]
    public partial class messageNoParty
    {
        public houseWaybillSummaryDetails houseWaybillSummary { get; set; }

        /// <summary>
        /// Written as repeated elements with no wrapper. When none appear the array may be null, so
        /// readers check it before looping.
        /// </summary>
        [XmlElement("freeTextDescriptionOfGoods")]
        public string[] freeTextDescriptionOfGoods { get; set; }

        [XmlElement("harmonisedTariffScheduleInformation")]
        public string[] harmonisedTariffScheduleInformation { get; set; }

        /// <summary>
        /// Unlike the goods arrays, these sit inside an otherControlInformation wrapper element,
        /// with one otherCustomsSecurityAndRegulatoryControlInformation child per entry.
        /// </summary>
        [XmlArrayItem("otherCustomsSecurityAndRegulatoryControlInformation", IsNullable = false)]
        public otherControlInformationOtherCustomsSecurityAndRegulatoryControlInformation[] otherControlInformation { get; set; }
    }

    /// <summary>A house waybill of the FHL message with its shipper, consignee and charge declarations.</summary>
    [Serializable]
    [XmlType(Namespace = "cyretix.org.uk/Sequoia/Fhl")]
    public partial class messageWithParty : messageNoParty
    {
        /// <summary>
        /// The derived class keeps the summary, goods text and control information of
        /// messageNoParty, and adds the three party blocks after them.
        /// </summary>
        public party shipper { get; set; }
        public party consignee { get; set; }
        public chargeDeclarations chargeDeclarations { get; set; }
    }

    [Serializable]
    [XmlType(Namespace = "cyretix.org.uk/Sequoia/Fhl")]
    public partial class houseWaybillSummaryDetails
    {
        public string serialNumber { get; set; }
        public string airportCodeOfOrigin { get; set; }
        public string airportCodeOfDestination { get; set; }
        /// <summary>
        /// An int here, so a piece count that is not a whole number fails the whole message at
        /// deserialisation.
        /// </summary>
        public int numberOfPieces { get; set; }
        public string weightCode { get; set; }
        public decimal weight { get; set; }
        /// <summary>
        /// Only meaningful when slacSpecified is true. Because an absent element and an explicit
        /// zero both leave slac at 0, that flag tells them apart.
        /// </summary>
        public int slac { get; set; }

        /// <summary>
        /// The serializer sets this when a slac element is read and writes slac only when it is
        /// true. For example, &lt;slac&gt;5&lt;/slac&gt; gives 5 and true, while no element gives 0
        /// and false.
        /// </summary>
        [XmlIgnore]
        public bool slacSpecified { get; set; }

        public string manifestDescriptionOfGoods { get; set; }

        /// <summary>
        /// Each code is its own repeated element. There is no wrapper.
        /// </summary>
        [XmlElement("specialHandlingCode")]
        public string[] specialHandlingCode { get; set; }
    }

    [Serializable]
    [XmlType(AnonymousType = true, Namespace = "cyretix.org.uk/Sequoia/Fhl")]
    public partial class otherControlInformationOtherCustomsSecurityAndRegulatoryControlInformation
    {
        /// <summary>
        /// Here each of the four parts is a single named member. The FWB counterpart instead keeps
        /// them as a choice array of objects.
        /// </summary>
        public countryCode countryCode { get; set; }
        public information information { get; set; }
        public customsSecurityAndRegulatoryControlInformation customsSecurityAndRegulatoryControlInformation { get; set; }
        public string supplementaryCustomsSecurityAndRegulatoryControlInformation { get; set; }
    }

    [Serializable]
    [XmlType(Namespace = "cyretix.org.uk/Sequoia/Fhl")]
    public partial class countryCode
    {
        public string isoCountryCode { get; set; }
    }

    [Serializable]
    [XmlType(Namespace = "cyretix.org.uk/Sequoia/Fhl")]
    public partial class information
    {
        public string identifier { get; set; }
    }

    [Serializable]
    [XmlType(Namespace = "cyretix.org.uk/Sequoia/Fhl")]
    public partial class customsSecurityAndRegulatoryControlInformation
    {
        public string identifier { get; set; }
    }

    [Serializable]
    [XmlType(Namespace = "cyretix.org.uk/Sequoia/Fhl")]
    public partial class party
    {
        public string name { get; set; }
        public string streetAddress { get; set; }
        public string locationPlace { get; set; }
        public string locationState { get; set; }
        public string codedLocationIsoCountryCode { get; set; }
        public string codedLocationPostCode { get; set; }
        public string traderIdentifier { get; set; }

        /// <summary>
        /// Repeated contactDetail elements with no wrapper. The array may be null for a party with
        /// no contacts.
        /// </summary>
        [XmlElement("contactDetail")]
        public partyContactDetail[] contactDetail { get; set; }
    }

    [Serializable]
    [XmlType(AnonymousType = true, Namespace = "cyretix.org.uk/Sequoia/Fhl")]
    public partial class partyContactDetail
    {
        public string contactIdentifier { get; set; }
        public string contactNumber { get; set; }
    }

    [Serializable]
    [XmlType(Namespace = "cyretix.org.uk/Sequoia/Fhl")]
    public partial class chargeDeclarations
    {
        public string isoCurrencyCode { get; set; }
        public prepaidCollectChargeDeclarations prepaidCollectChargeDeclarations { get; set; }
        /// <summary>
        /// Nullable, so null means no value was read for carriage. The three values are independent
        /// of each other.
        /// </summary>
        public decimal? valueForCarriage { get; set; }
        public decimal? valueForCustoms { get; set; }
        public decimal? valueForInsurance { get; set; }
    }

    [Serializable]
    [XmlType(Namespace = "cyretix.org.uk/Sequoia/Fhl")]
    public partial class prepaidCollectChargeDeclarations
    {
        /// <summary>
        /// Both indicators are plain enums and are not nullable, so if the element is missing the
        /// first member, PREPAID, is kept.
        /// </summary>
        public prepaidCollectChargeDeclarationsWeightValuationIndicator weightValuationIndicator { get; set; }
        public prepaidCollectChargeDeclarationsOtherChargesIndicator otherChargesIndicator { get; set; }
    }

    /// <summary>
    /// Shares its name with an FWB enum, but it lives in a different C# and XML namespace, so the
    /// two do not clash.
    /// </summary>
    [Serializable]
    [XmlType(AnonymousType = true, Namespace = "cyretix.org.uk/Sequoia/Fhl")]
    public enum prepaidCollectChargeDeclarationsWeightValuationIndicator
    {
        /// <summary>
        /// Serialised by member name, so the XML must carry PREPAID or COLLECT exactly. The FWB
        /// version maps to P and C instead, and any other text throws on reading.
        /// </summary>
        PREPAID,
        COLLECT
    }

    [Serializable]
    [XmlType(AnonymousType = true, Namespace = "cyretix.org.uk/Sequoia/Fhl")]
    public enum prepaidCollectChargeDeclarationsOtherChargesIndicator
    {
        PREPAID,
        COLLECT
    }
}
