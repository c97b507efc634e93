using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace CYRETIX.Sequoia.Common.Domain.Events
{
    /// <summary>
    /// The internal payload of the "declarationAcceptanceNotification" event that the orchestration engine (142) builds
    /// from an accepted UK declaration and the API (168) maps to its published event (written from both, after the CDS
    /// payload beside it).
    /// </summary>
    [Serializable]
    [XmlRoot("declarationAcceptanceNotificationPayload")]
    public class DeclarationAcceptanceNotificationInternalPayload
    {
        public DeclarationAcceptanceNotificationInternalPayload()
        {
            ExternalReferences = new List<ExternalJobReference>();
            ItemRevenueAmounts = new List<ItemRevenueAmounts>();
        }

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

        [XmlElement("totalPackages")]
        public int? TotalPackages { get; set; }

        [XmlElement("entryDateTime")]
        public DateTime? EntryDateTime { get; set; }

        [XmlElement("acceptanceDateTime")]
        public DateTime? AcceptanceDateTime { get; set; }

        [XmlElement("mrn")]
        public string MovementReference { get; set; }

        [XmlElement("icsCode")]
        public string IcsCode { get; set; }

        [XmlElement("epuNumber")]
        public string EntryEpuNumber { get; set; }

        [XmlElement("entryNumber")]
        public string EntryNumber { get; set; }

        [XmlElement("entryVersion")]
        public string EntryVersionNumber { get; set; }

        [XmlElement("route")]
        public string EntryRoute { get; set; }

        [XmlElement("soe")]
        public string StatusOfExportEntry { get; set; }

        [XmlElement("totalDuty")]
        public decimal? TotalDuty { get; set; }

        [XmlElement("totalVat")]
        public decimal? TotalVat { get; set; }

        [XmlElement("totalOther")]
        public decimal? TotalOther { get; set; }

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

        [XmlArray("externalReferences"), XmlArrayItem("externalJobReference")]
        public List<ExternalJobReference> ExternalReferences { get; set; }

        [XmlArray("itemRevenueAmounts"), XmlArrayItem("item")]
        public List<ItemRevenueAmounts> ItemRevenueAmounts { get; set; }

        [Serializable]
        public class ExternalJobReference
        {
            [XmlElement("code")]
            public string Code { get; set; }

            [XmlElement("reference")]
            public string Reference { get; set; }
        }
    }

    /// <summary>
    /// The internal payload of the "declarationArrivedNotification" event: the same data as the acceptance payload,
    /// built when an arrived UK declaration is accepted (142) and mapped by the API (168).
    /// </summary>
    [Serializable]
    [XmlRoot("declarationArrivedNotificationPayload")]
    public class DeclarationArrivedNotificationInternalPayload : DeclarationAcceptanceNotificationInternalPayload
    {
    }

    /// <summary>The revenue of one declaration item in a declaration notification payload.</summary>
    [Serializable]
    public class ItemRevenueAmounts
    {
        public ItemRevenueAmounts()
        {
            TaxDetails = new List<TaxDetail>();
        }

        [XmlElement("number")]
        public int Number { get; set; }

        [XmlElement("commodityCode")]
        public string CommodityCode { get; set; }

        [XmlArray("taxDetails"), XmlArrayItem("tax")]
        public List<TaxDetail> TaxDetails { get; set; }
    }

    /// <summary>One tax line of an item in a declaration notification payload.</summary>
    [Serializable]
    public class TaxDetail
    {
        [XmlElement("type")]
        public string TaxType { get; set; }

        [XmlElement("amount")]
        public decimal Amount { get; set; }

        [XmlElement("methodOfPayment")]
        public string MethodOfPayment { get; set; }
    }
}
