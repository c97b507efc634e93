using System;

namespace CYRETIX.Sequoia.Common.Domain.Entities.Ncts
{
    /// <summary>
    /// Interface for <see cref="NctsDeclarationItem"/>.
    /// </summary>
    public interface INctsDeclarationItem : ISequoiaEntity, IUniqueIdentifier
    {
        /// <summary>
        /// Gets or sets the declaration type.
        /// </summary>
        /// <value>
        /// The declaration type.
        /// </value>
        CYRETIX.Sequoia.Common.Domain.Entities.Lookup.INctsDeclarationTypeLookup DeclarationType { get; set; }

        /// <summary>
        /// Gets or sets the destination country.
        /// </summary>
        /// <value>
        /// The destination country.
        /// </value>
        CYRETIX.Sequoia.Common.Domain.Entities.Lookup.ICountryLookup DestinationCountry { get; set; }

        /// <summary>
        /// Gets or sets the dispatch country.
        /// </summary>
        /// <value>
        /// The dispatch country.
        /// </value>
        CYRETIX.Sequoia.Common.Domain.Entities.Lookup.ICountryLookup DispatchCountry { get; set; }

        /// <summary>
        /// Gets or sets the item number.
        /// </summary>
        /// <value>
        /// The item number.
        /// </value>
        int ItemNumber { get; set; }

        /// <summary>
        /// Gets or sets the goods description.
        /// </summary>
        /// <value>
        /// The goods description.
        /// </value>
        string GoodsDescription { get; set; }

        /// <summary>
        /// Gets or sets the commodity code.
        /// </summary>
        /// <value>
        /// The commodity code.
        /// </value>
        string CommodityCode { get; set; }

        /// <summary>
        /// Gets or sets the gross mass.
        /// </summary>
        /// <value>
        /// The gross mass.
        /// </value>
        Nullable<double> GrossMass { get; set; }

        /// <summary>
        /// Gets or sets the net mass.
        /// </summary>
        /// <value>
        /// The net mass.
        /// </value>
        Nullable<double> NetMass { get; set; }

        /// <summary>
        /// Gets or sets the containers.
        /// </summary>
        /// <value>
        /// The containers.
        /// </value>
        System.Collections.Generic.IList<string> Containers { get; set; }

        /// <summary>
        /// Gets or sets the consignor.
        /// </summary>
        /// <value>
        /// The consignor.
        /// </value>
        INctsParty Consignor { get; set; }

        /// <summary>
        /// Gets or sets the consignee.
        /// </summary>
        /// <value>
        /// The consignee.
        /// </value>
        INctsParty Consignee { get; set; }

        /// <summary>
        /// Gets or sets the produced documents.
        /// </summary>
        /// <value>
        /// The produced documents.
        /// </value>
        System.Collections.Generic.IList<INctsDeclarationProducedDocument> ProducedDocuments { get; set; }

        /// <summary>
        /// Gets or sets the packages.
        /// </summary>
        /// <value>
        /// The packages.
        /// </value>
        System.Collections.Generic.IList<INctsDeclarationPackage> Packages { get; set; }

        /// <summary>
        /// Gets or sets the previous document.
        /// </summary>
        /// <value>
        /// The previous document.
        /// </value>
        System.Collections.Generic.IList<INctsDeclarationPreviousDocument> PreviousDocuments { get; set; }

        /// <summary>
        /// Gets or sets the special mentions.
        /// </summary>
        /// <value>
        /// The special mentions.
        /// </value>
        System.Collections.Generic.IList<INctsDeclarationSpecialMention> SpecialMentions { get; set; }

        /// <summary>
        /// Gets or sets the sensitive goods.
        /// </summary>
        /// <value>
        /// The sensitive goods.
        /// </value>
        System.Collections.Generic.IList<INctsSensitiveGoods> SensitiveGoods { get; set; }

        /// <summary>
        /// Gets or sets the security consignor.
        /// </summary>
        /// <value>
        /// The security consignor.
        /// </value>
        INctsParty SecurityConsignor { get; set; }

        /// <summary>
        /// Gets or sets the security consignee.
        /// </summary>
        /// <value>
        /// The security consignee.
        /// </value>
        INctsParty SecurityConsignee { get; set; }

        /// <summary>
        /// Gets or sets the method of payment.
        /// </summary>
        /// <value>
        /// The method of payment.
        /// </value>
        CYRETIX.Sequoia.Common.Domain.Entities.Lookup.IMethodOfPaymentLookup MethodOfPayment { get; set; }

		/// <summary>
		/// Gets or sets the commercial reference number.
		/// </summary>
		/// <value>
		/// The commercial reference number.
		/// </value>
		String CommercialReferenceNumber { get; set; }

		/// <summary>
        /// Gets or sets the Un Dangerous Goods Code.
        /// </summary>
        /// <value>
        /// The Un Dangerous Goods Code.
        /// </value>
        String UnDangerousGoodsCode { get; set; }
    }
}
