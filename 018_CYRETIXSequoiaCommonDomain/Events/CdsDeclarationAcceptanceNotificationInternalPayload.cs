/*
 * Describes a declaration acceptance notification as an XML document, with scalar fields for
 * references, status, dates and totals, plus two repeating lists. The constructor creates both
 * lists, so a new instance writes empty wrapper elements rather than omitting them, and callers
 * can add items without a null check. The nested reference type belongs to this payload alone and
 * is separate from the same-named types in the sibling payloads.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace CYRETIX.Sequoia.Common.Domain.Events
{
    [Serializable]
    [XmlRoot("cdsDeclarationAcceptanceNotificationPayload")]
    public class CdsDeclarationAcceptanceNotificationInternalPayload
    {
        #region base

        [XmlElement("declarationType")]
        public string DeclarationType { get; set; }

        [XmlElement("declarationUcr")]
        public string DeclarationUcr { get; set; }

        [XmlElement("declarationUcrPart")]
        public string DeclarationUcrPart { get; set; }

        [XmlElement("masterUcr")]
        public string MasterUcr { get; set; }

        [XmlElement("traderReference")]
        public string TraderReference { get; set; }

        [XmlElement("lrn")]
        public string LocalReferenceNumber { get; set; }

        [XmlElement("declarationStatus")]
        public string DeclarationStatus { get; set; }

        /// <summary>
        /// Not nullable, so an absent totalPackages element leaves this at 0 on reading, which
        /// looks the same as a real zero count.
        /// </summary>
        [XmlElement("totalPackages")]
        public int TotalPackages { get; set; }

        [XmlElement("goodsLocation")]
        public string GoodsLocation { get; set; }

        [XmlElement("entryDateTime")]
        public DateTime? EntryDateTime { get; set; }

        [XmlElement("acceptanceDateTime")]
        public DateTime? AcceptanceDateTime { get; set; }

        /// <summary>
        /// The totals are nullable, so a missing amount stays distinct from an amount of zero.
        /// </summary>
        [XmlElement("totalDuty")]
        public decimal? TotalDuty { get; set; }

        [XmlElement("totalVat")]
        public decimal? TotalVat { get; set; }

        [XmlElement("totalOther")]
        public decimal? TotalOther { get; set; }

        [XmlElement("mrn")]
        public string MovementReferenceNumber { get; set; }

        [XmlElement("firstDefermentNumber")]
        public string FirstDefermentNumber { get; set; }

        [XmlElement("secondDefermentNumber")]
        public string SecondDefermentNumber { get; set; }

        [XmlElement("consignorEori")]
        public string ConsignorEori { get; set; }

        [XmlElement("consigneeEori")]
        public string ConsigneeEori { get; set; }

        [XmlElement("jobReference")]
        public string JobReference { get; set; }
        /// <summary>
        /// Written as a wrapper with one child per entry. For example, two entries give
        /// externalReferences holding two externalJobReference elements, each with code and
        /// reference.
        /// </summary>
        [XmlArray("externalReferences"), XmlArrayItem("externalJobReference")]
        public List<ExternalJobReference> ExternalReferences { get; set; }


        public CdsDeclarationAcceptanceNotificationInternalPayload()
        {
            ExternalReferences = new List<ExternalJobReference>();
            ItemRevenueAmounts = new List<CdsItemRevenueAmounts>();
        }

        [Serializable]
        public class ExternalJobReference
        {
            [XmlElement("code")]
            public string Code { get; set; }
            [XmlElement("reference")]
            public string Reference { get; set; }
        }
        #endregion

        #region itemRevenueAmounts
        /// <summary>
        /// Each entry becomes an item child inside itemRevenueAmounts, and its content comes from
        /// CdsItemRevenueAmounts.
        /// </summary>
        [XmlArray("itemRevenueAmounts"), XmlArrayItem("item")]
        public List<CdsItemRevenueAmounts> ItemRevenueAmounts { get; set; }

        #endregion

    }
}
