/*
 * XmlSerializer classes nested four deep. The root holds lists of errors and of per-item revenue
 * amounts, each error holds groups of detail strings, and each item holds its tax lines. Every
 * serialized member carries an explicit Order, which fixes the element sequence in the output;
 * XmlSerializer requires that once one member of a type uses Order, all its serialized members do.
 * Decimal amounts come with a paired ...Specified flag that decides whether the element is written
 * at all.
 */
namespace CYRETIX.Sequoia.Api.Common.Domain
{
    using System.Collections.Generic;
    using System.Xml.Serialization;

    // The API's latest state of a CDS declaration (status, errors and the tax the declaration was assessed for), as
    // CdsDeclarationStateMapper fills it and the GetDeclarationStateFromXml request serializes it.

    [System.SerializableAttribute()]
    [XmlType(AnonymousType = true, Namespace = "cyretix.org.uk/Sequoia/LatestDeclarationState")]
    [XmlRoot(Namespace = "cyretix.org.uk/Sequoia/LatestDeclarationState", IsNullable = false)]
    public class latestDeclarationState
    {
        [XmlElement(Order = 0)]
        public string localReferenceNumber { get; set; }

        [XmlElement(Order = 1)]
        public string movementReferenceNumber { get; set; }

        [XmlElement(Order = 2)]
        public string status { get; set; }

        /// <summary>
        /// DateTime has no Specified flag here, so statusDateTime and generatedDate are always
        /// written, as DateTime.MinValue when never set.
        /// </summary>
        [XmlElement(Order = 3)]
        public System.DateTime statusDateTime { get; set; }

        [XmlElement(Order = 4)]
        public System.DateTime generatedDate { get; set; }

        [XmlElement(Order = 5)]
        public string lastNotificationReceived { get; set; }

        /// <summary>
        /// Written as an &lt;errors&gt; wrapper with one &lt;error&gt; child per entry; a null list
        /// writes no wrapper, while an empty list writes an empty one.
        /// </summary>
        [XmlArray(Order = 6)]
        [XmlArrayItem("error", IsNullable = false)]
        public List<latestDeclarationStateError> errors { get; set; }

        [XmlArray(Order = 7)]
        [XmlArrayItem("item", IsNullable = false)]
        public List<latestDeclarationStateItem> itemRevenueAmounts { get; set; }

        /// <summary>
        /// XmlSerializer writes totalDuty only when totalDutySpecified is true, and sets that flag
        /// when it reads the element. With 12.5 in totalDuty and the flag left false, no
        /// &lt;totalDuty&gt; element appears.
        /// </summary>
        [XmlElement(Order = 8)]
        public decimal totalDuty { get; set; }

        /// <summary>
        /// XmlIgnore keeps the flag itself out of the XML; the serializer pairs it with totalDuty
        /// by name, so the two must be renamed together.
        /// </summary>
        [XmlIgnore]
        public bool totalDutySpecified { get; set; }

        [XmlElement(Order = 9)]
        public decimal totalVat { get; set; }

        [XmlIgnore]
        public bool totalVatSpecified { get; set; }

        [XmlElement(Order = 10)]
        public decimal totalOther { get; set; }

        [XmlIgnore]
        public bool totalOtherSpecified { get; set; }
    }

    [System.SerializableAttribute()]
    [XmlType(AnonymousType = true, Namespace = "cyretix.org.uk/Sequoia/LatestDeclarationState")]
    public class latestDeclarationStateError
    {
        [XmlElement(Order = 0)]
        public string message { get; set; }

        /// <summary>
        /// Each error's groups sit in an &lt;additionalInformation&gt; wrapper, one &lt;group&gt;
        /// per entry.
        /// </summary>
        [XmlArray(Order = 1)]
        [XmlArrayItem("group", IsNullable = false)]
        public List<latestDeclarationStateErrorGroup> additionalInformation { get; set; }
    }

    [System.SerializableAttribute()]
    [XmlType(AnonymousType = true, Namespace = "cyretix.org.uk/Sequoia/LatestDeclarationState")]
    public class latestDeclarationStateErrorGroup
    {
        [XmlElement(Order = 0)]
        public string number { get; set; }

        /// <summary>
        /// A &lt;details&gt; wrapper of plain &lt;detail&gt; strings.
        /// </summary>
        [XmlArray(Order = 1)]
        [XmlArrayItem("detail", IsNullable = false)]
        public List<string> details { get; set; }
    }

    [System.SerializableAttribute()]
    [XmlType(AnonymousType = true, Namespace = "cyretix.org.uk/Sequoia/LatestDeclarationState")]
    public class latestDeclarationStateItem
    {
        /// <summary>
        /// An int with no Specified flag, so every item carries a number, 0 if it was never set.
        /// </summary>
        [XmlElement(Order = 0)]
        public int number { get; set; }

        [XmlElement(Order = 1)]
        public string commodityCode { get; set; }

        [XmlElement(Order = 2)]
        public string firstAdditionalCommodityCode { get; set; }

        [XmlArray(Order = 3)]
        [XmlArrayItem("tax", IsNullable = false)]
        public List<latestDeclarationStateItemTax> taxDetails { get; set; }
    }

    [System.SerializableAttribute()]
    [XmlType(AnonymousType = true, Namespace = "cyretix.org.uk/Sequoia/LatestDeclarationState")]
    public class latestDeclarationStateItemTax
    {
        [XmlElement(Order = 0)]
        public string type { get; set; }

        /// <summary>
        /// Same Specified pattern as the totals. assessedAmount and payableAmount are each written
        /// only when their own flag is true, so a tax line can carry one amount without the other.
        /// </summary>
        [XmlElement(Order = 1)]
        public decimal assessedAmount { get; set; }

        [XmlIgnore]
        public bool assessedAmountSpecified { get; set; }

        [XmlElement(Order = 2)]
        public decimal payableAmount { get; set; }

        [XmlIgnore]
        public bool payableAmountSpecified { get; set; }

        [XmlElement(Order = 3)]
        public string methodOfPayment { get; set; }
    }
}
