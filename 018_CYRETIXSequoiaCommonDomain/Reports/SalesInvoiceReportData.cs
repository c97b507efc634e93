/*
 * Defines the XML shape of a sales invoice, written as a root element "salesInvoiceReportData" in
 * no namespace, with its children in the Order sequence 0 to 29. The three byte-array images are
 * written by XmlSerializer as base64 text. Amounts, counts, weights and the tax date are kept as
 * preformatted strings, so serialization does no number or date formatting. NetAmount, VatAmount
 * and InvoiceTotal are stored alongside ChargeLines and are never computed from them here. Each
 * charge line is a ChargeLineReportData, but its root name does not apply as an array item: the
 * XmlArrayItem name is used instead, so both the wrapper and the items are named
 * "chargeLineReportData".
 */
namespace CYRETIX.Sequoia.Common.Domain.Reports
{
    using System;
    using System.Collections.Generic;
    using System.Xml.Serialization;

    /// <remarks/>
    [XmlRoot(
        ElementName = "salesInvoiceReportData",
        Namespace = "",
        IsNullable = false)]
    [Serializable]
    [XmlType(AnonymousType = true)]
    public class SalesInvoiceReportData
    {
        /// <summary>
        /// The constructor only prepares ChargeLines. Every other reference member, including the
        /// three logos, stays null and is left out of the XML until it is set.
        /// </summary>
        public SalesInvoiceReportData()
        {
            // Starting with an empty list lets callers add charge lines without a null check. An
            // invoice with no charges still writes an empty "chargeLineReportData" wrapper
            // element, whereas a null list would omit it.
            this.ChargeLines = new List<ChargeLineReportData>();
        }

        /// <remarks/>
        [XmlElement("headerLogo", Order = 0)]
        public byte[] HeaderLogo { get; set; }

        /// <remarks/>
        [XmlElement("invoicee", Order = 1)]
        public string Invoicee { get; set; }

        /// <remarks/>
        [XmlElement("invoiceeVatNumber", Order = 2)]
        public string InvoiceeVatNumber { get; set; }

        /// <remarks/>
        [XmlElement("midPanel", Order = 3)]
        public byte[] MidPanel { get; set; }

        /// <remarks/>
        [XmlElement("invoiceNumber", Order = 4)]
        public string InvoiceNumber { get; set; }

        /// <remarks/>
        [XmlElement("taxDate", Order = 5)]
        public string TaxDate { get; set; }

        /// <remarks/>
        [XmlElement("accountNumber", Order = 6)]
        public string AccountNumber { get; set; }

        /// <remarks/>
        [XmlElement("termsOfPayment", Order = 7)]
        public string TermsOfPayment { get; set; }

        /// <remarks/>
        [XmlElement("yourReference", Order = 8)]
        public string YourReference { get; set; }

        /// <remarks/>
        [XmlElement("origin", Order = 9)]
        public string Origin { get; set; }

        /// <remarks/>
        [XmlElement("destination", Order = 10)]
        public string Destination { get; set; }

        /// <remarks/>
        [XmlElement("ourReference", Order = 11)]
        public string OurReference { get; set; }

        /// <remarks/>
        [XmlElement("masterAwbBol", Order = 12)]
        public string MasterAwbBol { get; set; }

        /// <remarks/>
        [XmlElement("houseAwbBol", Order = 13)]
        public string HouseAwbBol { get; set; }

        /// <remarks/>
        [XmlElement("splitRef", Order = 14)]
        public string SplitRef { get; set; }

        /// <remarks/>
        [XmlElement("transportDetails", Order = 15)]
        public string TransportDetails { get; set; }

        /// <remarks/>
        [XmlElement("shipper", Order = 16)]
        public string Shipper { get; set; }

        /// <remarks/>
        [XmlElement("consignee", Order = 17)]
        public string Consignee { get; set; }

        /// <remarks/>
        [XmlElement("descriptionOfGoods", Order = 18)]
        public string DescriptionOfGoods { get; set; }

        /// <remarks/>
        [XmlElement("numberOfPackages", Order = 19)]
        public string NumberOfPackages { get; set; }

        /// <remarks/>
        [XmlElement("chargeableWeight", Order = 20)]
        public string ChargeableWeight { get; set; }

        /// <remarks/>
        [XmlArray("chargeLineReportData", Order = 21)]
        [XmlArrayItem("chargeLineReportData")]
        public List<ChargeLineReportData> ChargeLines { get; set; }

        /// <remarks/>
        [XmlElement("otherInformation", Order = 22)]
        public string OtherInformation { get; set; }

        /// <remarks/>
        [XmlElement("netAmount", Order = 23)]
        public string NetAmount { get; set; }

        /// <remarks/>
        [XmlElement("vatAmount", Order = 24)]
        public string VatAmount { get; set; }

        /// <remarks/>
        [XmlElement("invoiceTotal", Order = 25)]
        public string InvoiceTotal { get; set; }

        /// <remarks/>
        [XmlElement("invoiceCurrency", Order = 26)]
        public string InvoiceCurrency { get; set; }

        /// <remarks/>
        [XmlElement("footerLogo", Order = 27)]
        public byte[] FooterLogo { get; set; }

        /// <remarks/>
        [XmlElement("parentId", Order = 28)]
        public Guid ParentId { get; set; }

        /// <remarks/>
        [XmlElement("reportTitle", Order = 29)]
        public string ReportTitle { get; set; }
    }
}
