/*
 * Models one goods item of a declaration as auto-properties: lookups for type, countries and
 * payment method, party references, masses and child collections, none of them computed or checked
 * here.
 */
using System.Collections.Generic;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.Ncts;

namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.Ncts {
    public class NctsDeclarationItem : INctsDeclarationItem {
        public System.Guid Id { get; set; }
        public ISequoiaEntity Parent { get; set; }
        public INctsDeclarationTypeLookup DeclarationType { get; set; }
        public ICountryLookup DestinationCountry { get; set; }
        public ICountryLookup DispatchCountry { get; set; }
        public int ItemNumber { get; set; }
        public string GoodsDescription { get; set; }
        public string CommodityCode { get; set; }
        /// <summary>
        /// Masses are double? here, while NctsUnloadingRemarksItem stores decimal?, so copying
        /// values between them needs an explicit cast.
        /// </summary>
        public double? GrossMass { get; set; }
        public double? NetMass { get; set; }
        /// <summary>
        /// Containers are plain strings here, unlike the INctsContainer records on a transhipment;
        /// none of the list properties is initialised, so each starts as null.
        /// </summary>
        public IList<string> Containers { get; set; }
        public INctsParty Consignor { get; set; }
        public INctsParty Consignee { get; set; }
        public IList<INctsDeclarationProducedDocument> ProducedDocuments { get; set; }
        public IList<INctsDeclarationPackage> Packages { get; set; }
        public IList<INctsDeclarationPreviousDocument> PreviousDocuments { get; set; }
        public IList<INctsDeclarationSpecialMention> SpecialMentions { get; set; }
        public IList<INctsSensitiveGoods> SensitiveGoods { get; set; }
        public INctsParty SecurityConsignor { get; set; }
        public INctsParty SecurityConsignee { get; set; }
        public IMethodOfPaymentLookup MethodOfPayment { get; set; }
        public string CommercialReferenceNumber { get; set; }
        public string UnDangerousGoodsCode { get; set; }
    }
}
