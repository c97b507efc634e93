/*
 * Data for one goods item row of the unloading permission report, written as text by
 * XmlSerializer. All values are strings, so numbers such as gross and net mass are formatted
 * before they are set. The XmlRoot applies only when an item is serialized on its own; inside the
 * parent report the XmlArrayItem name governs, and here both names are the same.
 */
using System;
using System.Xml.Serialization;

namespace CYRETIX.Sequoia.Common.Domain.Reports
{
    [Serializable]
    [XmlType(AnonymousType = true)]
    [XmlRoot(ElementName = "unloadingPermissionReportItemData", Namespace = "", IsNullable = false)]
    public class UnloadingPermissionReportItemData
    {
        /// <summary>
        /// Each item repeats the page indicator and movement reference number held on the parent
        /// report, and nothing here copies them across.
        /// </summary>
        [XmlElement("pageIndicator", Order = 0)]
        public string PageIndicator { get; set; }

        [XmlElement("movementReferenceNumber", Order = 1)]
        public string MovementReferenceNumber { get; set; }

        [XmlElement("itemNumber", Order = 2)]
        public string ItemNumber { get; set; }

        [XmlElement("packagesAndMarks", Order = 3)]
        public string PackagesAndMarks { get; set; }

        [XmlElement("numberKind", Order = 4)]
        public string NumberKind { get; set; }

        [XmlElement("descriptionOfGoods", Order = 5)]
        public string DescriptionOfGoods { get; set; }

        [XmlElement("itemConsignor", Order = 6)]
        public string ItemConsignor { get; set; }

        [XmlElement("itemConsignee", Order = 7)]
        public string ItemConsignee { get; set; }

        [XmlElement("countryOfExport", Order = 8)]
        public string CountryOfExport { get; set; }

        [XmlElement("countryOfDestination", Order = 9)]
        public string CountryOfDestination { get; set; }

        [XmlElement("commodityCode", Order = 10)]
        public string CommodityCode { get; set; }

        /// <summary>
        /// Masses are strings, so any unit or decimal formatting is fixed by whatever code fills
        /// them in.
        /// </summary>
        [XmlElement("grossMass", Order = 11)]
        public string GrossMass { get; set; }

        [XmlElement("netMass", Order = 12)]
        public string NetMass { get; set; }

        [XmlElement("containers", Order = 13)]
        public string Containers { get; set; }

        [XmlElement("previousDocuments", Order = 14)]
        public string PreviousDocuments { get; set; }

        [XmlElement("documents", Order = 15)]
        public string Documents { get; set; }

        [XmlElement("specialMentions", Order = 16)]
        public string SpecialMentions { get; set; }

        [XmlElement("regime", Order = 17)]
        public string Regime { get; set; }

        [XmlElement("sensitivityCode", Order = 18)]
        public string SensitivityCode { get; set; }

        [XmlElement("sensitivityQuantity", Order = 19)]
        public string SensitivityQuantity { get; set; }

        [XmlElement("box44", Order = 20)]
        public string Box44 { get; set; }

        [XmlElement("officeOfDeparture", Order = 21)]
        public string OfficeOfDeparture { get; set; }

        /// <summary>
        /// AcceptanceDate is also text, so its date format is whatever the caller writes.
        /// </summary>
        [XmlElement("acceptanceDate", Order = 22)]
        public string AcceptanceDate { get; set; }

        /// <summary>
        /// The Order values run from 0 to 23 without gaps, and a new element needs its own Order
        /// because XmlSerializer rejects mixing ordered and unordered members.
        /// </summary>
        [XmlElement("box31MarksNumbersAndContainers", Order = 23)]
        public string Box31MarksNumbersAndContainers { get; set; }
    }
}
