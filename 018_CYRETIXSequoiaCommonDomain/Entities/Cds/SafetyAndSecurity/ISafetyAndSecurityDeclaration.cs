/*
 * Declares a safety and security declaration as one aggregate. It holds a status code and time,
 * trader, local, movement, commercial and conveyance references, border transport details, totals,
 * loading and unloading places, and the declarant. It also holds several parties, lists of items,
 * routing countries, seals and message summaries, a first-entry customs office and audit fields.
 * Every party slot reuses ISafetyAndSecurityParty, and most scalar values are strings or nullable
 * types, so unset values can be null.
 */
using System;
using System.Collections.Generic;

namespace CYRETIX.Sequoia.Common.Domain.Entities.Cds.SafetyAndSecurity
{
    public interface ISafetyAndSecurityDeclaration : ISequoiaEntity, IUniqueIdentifier
    {
        /// <summary>
        /// StatusCode is a nullable int here, while ISafetyAndSecurityDeclarationNotification holds
        /// a non-nullable Int32 StatusCode.
        /// </summary>
        Nullable<int> StatusCode { get; set; }

        Nullable<DateTime> StatusDateTime { get; set; }

        string TraderReference { get; set; }

        string LocalReferenceNumber { get; set; }

        string MovementReferenceNumber { get; set; }

        Nullable<int> BorderTransportMode { get; set; }

        string TransportIdentityAtBorder { get; set; }

        string TransportCountryAtBorder { get; set; }

        Nullable<int> TotalPackages { get; set; }

        /// <summary>
        /// TotalGrossMass is a nullable decimal at header level; each item also carries its own
        /// nullable GrossMass.
        /// </summary>
        Nullable<decimal> TotalGrossMass { get; set; }

        string SpecificCircumstanceIndicator { get; set; }

        string TransportChargesMethodOfPayment { get; set; }

        string CommercialReferenceNumber { get; set; }

        string ConveyanceReferenceNumber { get; set; }

        string PlaceOfLoading { get; set; }

        string PlaceOfUnloading { get; set; }

        string DeclarantEori { get; set; }

        ISafetyAndSecurityParty Consignor { get; set; }

        ISafetyAndSecurityParty Consignee { get; set; }

        ISafetyAndSecurityParty NotifyParty { get; set; }

        List<ISafetyAndSecurityDeclarationItem> Items { get; set; }

        List<ISafetyAndSecurityRoutingCountry> Itineraries { get; set; }

        ISafetyAndSecurityParty LodgingSummaryDeclarationPerson { get; set; }

        List<ISafetyAndSecuritySeal> Seals { get; set; }
        
        ISafetyAndSecurityCustomsOffice CustomsOfficeFirstEntry { get; set; }

        ISafetyAndSecurityParty EntryCarrierTrader { get; set; }

        List<ISafetyAndSecurityMessageSummary> MessageSummary { get; set; }

        Nullable<DateTime> AcceptanceDate { get; set; }

        /// <summary>
        /// Audit users are strings here, unlike the Guid audit users on
        /// ICdsOfflineImportDeclaration and ICdsWorksheetHeader.
        /// </summary>
        string CreatedBy { get; set; }

        Nullable<DateTime> CreatedOn { get; set; }

        string ModifiedBy { get; set; }

        Nullable<DateTime> ModifiedOn { get; set; }
    }
}
