/*
 * Flat data for an unloading permission report, written by XmlSerializer into an
 * unloadingPermissionReportData root element in no namespace, with one nested element per goods
 * item. Every value except NctsMovementId is a preformatted string, so counts, masses and dates
 * must be turned into text before they are set here. The Order values fix the element sequence in
 * the output. XmlSerializer requires every serialized member to have an Order once any member
 * does, so a new property needs one too, placed after 37 or with the rest renumbered.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace CYRETIX.Sequoia.Common.Domain.Reports
{
    /// <summary>
    /// [Serializable] allows runtime serialization, which is separate from the XML attributes
    /// below.
    /// </summary>
    [Serializable]
    [XmlType(AnonymousType = true)]
    [XmlRoot(ElementName = "unloadingPermissionReportData", Namespace = "", IsNullable = false)]
    public class UnloadingPermissionReportData
    {
        public UnloadingPermissionReportData()
        {
            // Items starts empty, so its wrapper element is written with no children when there
            // are no items; if Items is set to null, the wrapper is left out.
            Items = new List<UnloadingPermissionReportItemData>();
        }

        /// <summary>
        /// A null string property is left out of the XML entirely rather than written as an empty
        /// element.
        /// </summary>
        [XmlElement("pageIndicator", Order = 0)]
        public string PageIndicator { get; set; }

        [XmlElement("movementReferenceNumber", Order = 1)]
        public string MovementReferenceNumber { get; set; }

        [XmlElement("reportTitle", Order = 2)]
        public string ReportTitle { get; set; }

        [XmlElement("localReferenceNumber", Order = 3)]
        public string LocalReferenceNumber { get; set; }

        [XmlElement("officeToReturnCopy", Order = 4)]
        public string OfficeToReturnCopy { get; set; }

        [XmlElement("declarationType", Order = 5)]
        public string DeclarationType { get; set; }

        [XmlElement("consignor", Order = 6)]
        public string Consignor { get; set; }

        [XmlElement("consignorTin", Order = 7)]
        public string ConsignorTin { get; set; }

        [XmlElement("numberOfForms", Order = 8)]
        public string NumberOfForms { get; set; }

        [XmlElement("formNumber", Order = 9)]
        public string FormNumber { get; set; }

        [XmlElement("numberOfItems", Order = 10)]
        public string NumberOfItems { get; set; }

        [XmlElement("numberOfPackages", Order = 11)]
        public string NumberOfPackages { get; set; }

        [XmlElement("totalGrossMass", Order = 12)]
        public string TotalGrossMass { get; set; }

        [XmlElement("consignee", Order = 13)]
        public string Consignee { get; set; }

        [XmlElement("consigneeTin", Order = 14)]
        public string ConsigneeTin { get; set; }

        [XmlElement("countryOfDispatch", Order = 15)]
        public string CountryOfDispatch { get; set; }

        [XmlElement("countryOfDestination", Order = 16)]
        public string CountryOfDestination { get; set; }

        [XmlElement("identityAtDeparture", Order = 17)]
        public string IdentityAtDeparture { get; set; }

        [XmlElement("nationalityAtDeparture", Order = 18)]
        public string NationalityAtDeparture { get; set; }

        [XmlElement("principal", Order = 19)]
        public string Principal { get; set; }

        [XmlElement("principalTin", Order = 20)]
        public string PrincipalTin { get; set; }

        /// <summary>
        /// Transit offices go into six fixed slots, and there is no field here for a seventh or
        /// later office.
        /// </summary>
        [XmlElement("officesOfTransit1", Order = 21)]
        public string OfficesOfTransit1 { get; set; }

        [XmlElement("officesOfTransit2", Order = 22)]
        public string OfficesOfTransit2 { get; set; }

        [XmlElement("officesOfTransit3", Order = 23)]
        public string OfficesOfTransit3 { get; set; }

        [XmlElement("officesOfTransit4", Order = 24)]
        public string OfficesOfTransit4 { get; set; }

        [XmlElement("officesOfTransit5", Order = 25)]
        public string OfficesOfTransit5 { get; set; }

        [XmlElement("officesOfTransit6", Order = 26)]
        public string OfficesOfTransit6 { get; set; }

        [XmlElement("guaranteeType", Order = 27)]
        public string GuaranteeType { get; set; }

        [XmlElement("guaranteeNumber", Order = 28)]
        public string GuaranteeNumber { get; set; }

        [XmlElement("guaranteeOtherReference", Order = 29)]
        public string GuaranteeOtherReference { get; set; }

        [XmlElement("notValidForEc", Order = 30)]
        public string NotValidForEc { get; set; }

        [XmlElement("officeOfDestination", Order = 31)]
        public string OfficeOfDestination { get; set; }

        /// <summary>
        /// Items are written inside an unloadingPermissionReportItems wrapper, each as an
        /// unloadingPermissionReportItemData element, which matches the item type's own root name.
        /// </summary>
        [XmlArray("unloadingPermissionReportItems", Order = 32)]
        [XmlArrayItem("unloadingPermissionReportItemData")]
        public List<UnloadingPermissionReportItemData> Items { get; set; }

        [XmlElement("seals", Order = 33)]
        public string Seals { get; set; }

        [XmlElement("numberOfSeals", Order = 34)]
        public string NumberOfSeals { get; set; }

        [XmlElement("result", Order = 35)]
        public string Result { get; set; }

        [XmlElement("resultLimit", Order = 36)]
        public string ResultLimit { get; set; }

        /// <summary>
        /// Guid is a value type, so this element is always written, in the Guid's standard string
        /// form.
        /// </summary>
        [XmlElement("nctsMovementId", Order = 37)]
        public Guid NctsMovementId { get; set; }
    }
}
