/*
 * Carries one CDS declaration item's revenue figures for XML: item number, commodity codes and a
 * list of tax lines, each with a type, assessed and payable amounts and a payment method. The
 * constructor creates the tax list, so an item with no taxes writes an empty <taxDetails/> element
 * instead of leaving it out.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace CYRETIX.Sequoia.Common.Domain.Events
{
    [Serializable]
    public class CdsItemRevenueAmounts
    {
        public CdsItemRevenueAmounts()
        {
            TaxDetails = new List<CdsTaxDetail>();
        }

        [XmlElement("number")]
        public int Number { get; set; }

        [XmlElement("commodityCode")]
        public string CommodityCode { get; set; }

        [XmlElement("firstAdditionalCommodityCode")]
        public string FirstAdditionalCommodityCode { get; set; }

        /// <summary>
        /// Each entry is written as a &lt;tax&gt; element inside &lt;taxDetails&gt;.
        /// </summary>
        [XmlArray("taxDetails"), XmlArrayItem("tax")]
        public List<CdsTaxDetail> TaxDetails { get; set; }
    }

    [Serializable]
    public class CdsTaxDetail
    {
        [XmlElement("type")]
        public string Type { get; set; }

        [XmlElement("assessedAmount")]
        public decimal AssessedAmount { get; set; }

        [XmlElement("payableAmount")]
        public decimal PayableAmount { get; set; }

        [XmlElement("methodOfPayment")]
        public string MethodOfPayment { get; set; }
    }
}
