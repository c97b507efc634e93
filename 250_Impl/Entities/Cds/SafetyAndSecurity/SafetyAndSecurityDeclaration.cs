/*
 * Models a safety and security declaration as a property bag: header references and status,
 * transport at the border, totals, party and customs office links, audit fields, and child
 * collections for items, routing countries, seals and message summaries. No member computes or
 * checks anything, so TotalItems, TotalPackages and TotalGrossMass are not derived from Items here
 * and have to be filled and kept consistent by the code that builds the object.
 */
namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.Cds.SafetyAndSecurity
{
    using System;
    using System.Collections.Generic;
    using Domain.Entities;
    using Domain.Entities.Cds.SafetyAndSecurity;

    public class SafetyAndSecurityDeclaration : ISafetyAndSecurityDeclaration
    {
        public Guid Id { get; set; }

        public ISequoiaEntity Parent { get; set; }

        /// <summary>
        /// Status fields are nullable and set independently, so a declaration can exist before any
        /// status, or a code without a timestamp, is known.
        /// </summary>
        public int? StatusCode { get; set; }

        public DateTime? StatusDateTime { get; set; }

        public string TraderReference { get; set; }

        public string LocalReferenceNumber { get; set; }

        public string MovementReferenceNumber { get; set; }

        public int? BorderTransportMode { get; set; }

        public string TransportIdentityAtBorder { get; set; }

        public string TransportCountryAtBorder { get; set; }

        public int? TotalItems { get; set; }

        public int? TotalPackages { get; set; }

        public decimal? TotalGrossMass { get; set; }

        public string SpecificCircumstanceIndicator { get; set; }

        public string TransportChargesMethodOfPayment { get; set; }

        public string CommercialReferenceNumber { get; set; }

        public string ConveyanceReferenceNumber { get; set; }

        public string PlaceOfLoading { get; set; }

        public string PlaceOfUnloading { get; set; }

        public string DeclarantEori { get; set; }

        /// <summary>
        /// These are header-level parties; each item also carries its own Consignor, Consignee and
        /// NotifyParty, and nothing here reconciles the two levels.
        /// </summary>
        public ISafetyAndSecurityParty Consignor { get; set; }

        public ISafetyAndSecurityParty Consignee { get; set; }

        public ISafetyAndSecurityParty NotifyParty { get; set; }

        public ISafetyAndSecurityParty LodgingSummaryDeclarationPerson { get; set; }

        public ISafetyAndSecurityCustomsOffice CustomsOfficeFirstEntry { get; set; }

        public ISafetyAndSecurityParty EntryCarrierTrader { get; set; }

        public DateTime? AcceptanceDate { get; set; }

        public string CreatedBy { get; set; }

        public DateTime? CreatedOn { get; set; }

        public string ModifiedBy { get; set; }

        public DateTime? ModifiedOn { get; set; }

        /// <summary>
        /// Each collection starts as an empty list so callers can add without a null check, but the
        /// setter accepts null, after which Add would throw.
        /// </summary>
        public List<ISafetyAndSecurityDeclarationItem> Items { get; set; } = new List<ISafetyAndSecurityDeclarationItem>();

        public List<ISafetyAndSecurityRoutingCountry> Itineraries { get; set; } = new List<ISafetyAndSecurityRoutingCountry>();

        public List<ISafetyAndSecuritySeal> Seals { get; set; } = new List<ISafetyAndSecuritySeal>();

        public List<ISafetyAndSecurityMessageSummary> MessageSummary { get; set; } = new List<ISafetyAndSecurityMessageSummary>();
    }
}
