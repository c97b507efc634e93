namespace CYRETIX.Sequoia.Common.Domain.Reports
{
    using System;
    using System.Xml.Serialization;

    /// <remarks/>
    [XmlRoot(Namespace = "", IsNullable = false, ElementName = "chargeLineReportData")]
    [Serializable]
    [XmlType(AnonymousType = true, Namespace = "")]
    public class ChargeLineReportData
    {
        /// <remarks/>
        [XmlElement("summaryOfCharges", Order = 0)]
        public string SummaryOfCharges { get; set; }

        /// <remarks/>
        [XmlElement("netAmount", Order = 1)]
        public string NetAmount { get; set; }

        /// <remarks/>
        [XmlElement("vatRate", Order = 2)]
        public string VatRate { get; set; }

        /// <remarks/>
        [XmlElement("vatAmount", Order = 3)]
        public string VatAmount { get; set; }
    }
}
