/*
 * Report data for a safety and security declaration, built from one root record that holds header
 * values, a list of goods items and several party records. One party type serves every consignor,
 * consignee, notify party, lodging person and carrier slot at both header and item level, so
 * changing it affects them all. No constructor creates the lists, so Items, Itineraries, Seals and
 * the item lists start null. None of these types is marked [Serializable], unlike the declaration
 * report types in the CtcTad namespace.
 */
using System;
using System.Collections.Generic;

namespace CYRETIX.Sequoia.Common.Domain.Reports.SafetyAndSecurity
{
    public class SafetyAndSecurityDeclarationReportData
    {
        public DateTime? FirstAcceptanceDateTime { get; set; }
        public string Status { get; set; }
        public DateTime? StatusDateTime { get; set; }
        public string TraderReference { get; set; }
        public string LocalReferenceNumber { get; set; }
        public string MovementReferenceNumber { get; set; }
        public int? BorderTransportMode { get; set; }
        public string TransportIdentityAtBorder { get; set; }
        public string TransportCountryAtBorder { get; set; }
        public int? TotalPackages { get; set; }
        public decimal? TotalGrossMass { get; set; }
        public string SpecificCircumstanceIndicator { get; set; }
        public string TransportChargesMethodOfPayment { get; set; }
        public string CommercialReferenceNumber { get; set; }
        public string ConveyanceReferenceNumber { get; set; }
        public string PlaceOfLoading { get; set; }
        public string PlaceOfUnloading { get; set; }
        public string DeclarantEori { get; set; }
        public SafetyAndSecurityPartyReportData Consignor { get; set; }
        public SafetyAndSecurityPartyReportData Consignee { get; set; }
        public SafetyAndSecurityPartyReportData NotifyParty { get; set; }
        public List<SafetyAndSecurityDeclarationItemReportData> Items { get; set; }
        /// <summary>
        /// Itineraries and Seals are plain strings, with no sequence numbers or nested records.
        /// </summary>
        public List<string> Itineraries { get; set; }
        public SafetyAndSecurityPartyReportData LodgingSummaryDeclarationPerson { get; set; }
        public List<string> Seals { get; set; }
        public SafetyAndSecurityCustomsOfficeReportData CustomsOfficeFirstEntry { get; set; }
        public SafetyAndSecurityPartyReportData EntryCarrierTrader { get; set; }
        public DateTime? AcceptanceDate { get; set; }
        public string CreatedBy { get; set; }
        /// <summary>
        /// CreatedOn is a non-nullable DateTime, so an unset value reads as DateTime.MinValue
        /// rather than null, while AcceptanceDate and the other dates above are nullable.
        /// </summary>
        public DateTime CreatedOn { get; set; }
        public string OrganisationName { get; set; }
    }

    /// <summary>
    /// Customs office of first entry, given as a reference number and an optional expected arrival
    /// time.
    /// </summary>
    public class SafetyAndSecurityCustomsOfficeReportData
    {
        public string ReferenceNumber { get; set; }
        public DateTime? ExpectedDateOfArrivalUtc { get; set; }
    }

    public class SafetyAndSecurityDeclarationItemReportData
    {
        /// <summary>
        /// ItemNumber is a plain int, so an item built without one reads as 0.
        /// </summary>
        public int ItemNumber { get; set; }
        public string GoodsDescription { get; set; }
        public decimal? GrossMass { get; set; }
        public string TransportChargesMethodOfPayment { get; set; }
        public string CommercialReferenceNumber { get; set; }
        /// <summary>
        /// Dangerous goods are a single code string per item here, not a list of records.
        /// </summary>
        public string DangerousGoodsCode { get; set; }
        public string PlaceOfLoading { get; set; }
        public string PlaceOfUnloading { get; set; }
        public List<SafetyAndSecurityDocumentReportData> ProducedDocuments { get; set; }
        public List<string> SpecialMentions { get; set; }
        public SafetyAndSecurityPartyReportData Consignor { get; set; }
        public string CommodityCode { get; set; }
        public SafetyAndSecurityPartyReportData Consignee { get; set; }
        /// <summary>
        /// Containers, like SpecialMentions, are plain strings.
        /// </summary>
        public List<string> Containers { get; set; }
        public List<SafetyAndSecurityPackageReportData> Packages { get; set; }
        public SafetyAndSecurityPartyReportData NotifyParty { get; set; }
    }

    public class SafetyAndSecurityPackageReportData
    {
        public string Type { get; set; }
        public int? NumberOfPackages { get; set; }
        public string Marks { get; set; }
        /// <summary>
        /// NumberOfPieces is kept apart from NumberOfPackages, and both are nullable.
        /// </summary>
        public int? NumberOfPieces { get; set; }
    }

    public class SafetyAndSecurityDocumentReportData
    {
        public string Type { get; set; }
        public string Reference { get; set; }
    }

    public class SafetyAndSecurityPartyReportData
    {
        public string IdentificationNumber { get; set; }
        public string Name { get; set; }
        public string Street { get; set; }
        public string City { get; set; }
        public string PostCode { get; set; }
        public string Country { get; set; }
    }
}
