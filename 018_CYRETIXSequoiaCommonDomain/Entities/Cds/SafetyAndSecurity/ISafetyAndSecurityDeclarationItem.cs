/*
 * Declares one item of a safety and security declaration. It holds an Int32 item number, goods
 * description, nullable gross mass and commodity code, item-level payment, commercial reference,
 * dangerous goods and loading fields, consignor, consignee and notify party, and lists of produced
 * documents, special mentions, containers and packages.
 */
using System;
using System.Collections.Generic;

namespace CYRETIX.Sequoia.Common.Domain.Entities.Cds.SafetyAndSecurity
{
    public interface ISafetyAndSecurityDeclarationItem : ISequoiaEntity, IUniqueIdentifier
    {
        Int32 ItemNumber { get; set; }
        string GoodsDescription { get; set; }
        Nullable<decimal> GrossMass { get; set; }
        string TransportChargesMethodOfPayment { get; set; }
        string CommercialReferenceNumber { get; set; }
        string DangerousGoodsCode { get; set; }
        string PlaceOfLoading { get; set; }
        string PlaceOfUnloading { get; set; }
        /// <summary>
        /// Several item fields repeat header-level fields of ISafetyAndSecurityDeclaration, such as
        /// places of loading and the three party slots.
        /// </summary>
        List<ISafetyAndSecurityDocument> ProducedDocuments { get; set; }
        List<ISafetyAndSecuritySpecialMention> SpecialMentions { get; set; }
        ISafetyAndSecurityParty Consignor { get; set; }
        string CommodityCode { get; set; }
        ISafetyAndSecurityParty Consignee { get; set; }
        List<ISafetyAndSecurityContainer> Containers { get; set; }
        List<ISafetyAndSecurityPackage> Packages { get; set; }
        ISafetyAndSecurityParty NotifyParty { get; set; }
    }
}
