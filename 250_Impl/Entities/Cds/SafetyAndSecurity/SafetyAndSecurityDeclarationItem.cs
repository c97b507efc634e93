/*
 * Represents one line of a declaration, numbered by ItemNumber and linked back through Parent,
 * with goods data, mass, loading places, its own parties and four child lists for produced
 * documents, special mentions, containers and packages.
 */
namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.Cds.SafetyAndSecurity
{
    using System;
    using System.Collections.Generic;
    using Domain.Entities;
    using Domain.Entities.Cds.SafetyAndSecurity;

    public class SafetyAndSecurityDeclarationItem : ISafetyAndSecurityDeclarationItem
    {
        public Guid Id { get; set; }

        public ISequoiaEntity Parent { get; set; }

        /// <summary>
        /// ItemNumber is a non-nullable int, so an item whose number was never set reads as 0
        /// rather than as absent.
        /// </summary>
        public int ItemNumber { get; set; }

        public string GoodsDescription { get; set; }

        public decimal? GrossMass { get; set; }

        public string TransportChargesMethodOfPayment { get; set; }

        public string CommercialReferenceNumber { get; set; }

        public string DangerousGoodsCode { get; set; }

        public string PlaceOfLoading { get; set; }

        public string PlaceOfUnloading { get; set; }

        public ISafetyAndSecurityParty Consignor { get; set; }

        public string CommodityCode { get; set; }

        public ISafetyAndSecurityParty Consignee { get; set; }

        public ISafetyAndSecurityParty NotifyParty { get; set; }

        /// <summary>
        /// Child lists begin empty rather than null, so an item with no documents, mentions,
        /// containers or packages reports Count 0.
        /// </summary>
        public List<ISafetyAndSecurityDocument> ProducedDocuments { get; set; } = new List<ISafetyAndSecurityDocument>();

        public List<ISafetyAndSecuritySpecialMention> SpecialMentions { get; set; } = new List<ISafetyAndSecuritySpecialMention>();

        public List<ISafetyAndSecurityContainer> Containers { get; set; } = new List<ISafetyAndSecurityContainer>();

        public List<ISafetyAndSecurityPackage> Packages { get; set; } = new List<ISafetyAndSecurityPackage>();
    }
}
