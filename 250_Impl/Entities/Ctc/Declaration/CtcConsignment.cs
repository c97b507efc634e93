using System;
using System.Collections.Generic;

using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Ctc;

namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.Ctc.Declaration
{
    using CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Declaration;
	/// <summary>
	/// Represents Ctc consignment.
	/// </summary>
	public class CtcConsignment : ICtcConsignment
	{
		/// <summary>
		/// Gets or sets the guid.
		/// </summary>
		/// <value>The id.</value>
		public Guid Id { get; set; }

		/// <summary>
		/// Gets or sets the parent.
		/// </summary>
		/// <value>
		/// The parent.
		/// </value>
		public ISequoiaEntity Parent { get; set; }

		/// <summary>
		/// Gets or sets the dispatch country.
		/// </summary>
		/// <value>
		/// The dispatch country.
		/// </value>
		public string DispatchCountry { get; set; }

		/// <summary>
		/// Gets or sets the destination country.
		/// </summary>
		/// <value>
		/// The destination country.
		/// </value>
		public string DestinationCountry { get; set; }

		/// <summary>
		/// Gets or sets the inland transport mode.
		/// </summary>
		/// <value>
		/// The inland transport mode.
		/// </value>
		public int? InlandTransportMode { get; set; }

		/// <summary>
		/// Gets or sets the border transport mode.
		/// </summary>
		/// <value>
		/// The border transport mode.
		/// </value>
		public int? BorderTransportMode { get; set; }

		/// <summary>
		/// Gets or sets the gross mass.
		/// </summary>
		/// <value>
		/// The gross mass.
		/// </value>
		public decimal? GrossMass { get; set; }

		/// <summary>
		/// Gets or sets the universal consignment reference.
		/// </summary>
		/// <value>
		/// Mandatory message element.
		/// The universal consignment reference.
		/// </value>
		public string UniversalConsignmentReference { get; set; }

		/// <summary>
		/// Gets or sets the carrier account id.
		/// </summary>
		/// <value>
		/// Optional message element.
		/// The carrier account id.
		/// </value>
		public Guid? CarrierAccountId { get; set; }

		/// <summary>
		/// Gets or sets the carrier short code.
		/// </summary>
		/// <value>
		/// Optional message element.
		/// The carrier short code.
		/// </value>
		public string CarrierShortCode { get; set; }

		/// <summary>
		/// Gets or sets the carrier identification number.
		/// </summary>
		/// <value>
		/// Optional message element.
		/// The carrier identification number.
		/// </value>
		public string CarrierIdentificationNumber { get; set; }

		/// <summary>
		/// Gets or sets the name of the carrier.
		/// </summary>
		/// <value>
		/// The name of the carrier.
		/// </value>
		public string CarrierName { get; set; }

		/// <summary>
		/// Gets or sets the carrier contact.
		/// </summary>
		/// <value>
		/// Optional message element.
		/// The carrier contact.
		/// </value>
		public ICtcContactPerson CarrierContact { get; set; }

		/// <summary>
		/// Gets or sets the consignor.
		/// </summary>
		/// <value>
		/// Mandatory message element.
		/// The consignor.
		/// </value>
		public ICtcParty Consignor { get; set; }

		/// <summary>
		/// Gets or sets the consignee.
		/// </summary>
		/// <value>
		/// Mandatory message element.
		/// The consignee.
		/// </value>
		public ICtcParty Consignee { get; set; }

		/// <summary>
		/// Gets or sets the location of goods.
		/// </summary>
		/// <value>
		/// Mandatory message element.
		/// The location of goods.
		/// </value>
		public ICtcGoodsLocation GoodsLocation { get; set; }

		/// <summary>
		/// Gets or sets the place of loading.
		/// </summary>
		/// <value>
		/// Optional message element.
		/// The place of loading.
		/// </value>
		public ICtcPlaceOfLoading PlaceOfLoading { get; set; }

		/// <summary>
		/// Gets or sets the place of unloading.
		/// </summary>
		/// <value>
		/// Optional message element.
		/// The place of unloading.
		/// </value>
		public ICtcPlaceOfLoading PlaceOfUnloading { get; set; }

		/// <summary>
		/// Gets or sets the transport charges method of payment.
		/// </summary>
		/// <value>
		/// Optional message element.
		/// The transport charges method of payment.
		/// </value>
		public string TransportChargesMethodOfPayment { get; set; }

		/// <summary>
		/// Gets or sets the total number of packages.
		/// </summary>
		/// <value>
		/// Optional message element.
		/// The total number of packages.
		/// </value>
		public int? TotalNumberOfPackages { get; set; }

		/// <summary>
		/// Gets or sets the additional supply chain actors.
		/// </summary>
		/// <value>
		/// The additional supply chain actors.
		/// </value>
		public List<ICtcSupplyChainActor> AdditionalSupplyChainActors { get; set; } = new List<ICtcSupplyChainActor>();

		/// <summary>
		/// Gets or sets the transport equipment.
		/// </summary>
		/// <value>
		/// The transport equipment.
		/// </value>
		public List<ICtcTransportEquipment> TransportEquipment { get; set; } = new List<ICtcTransportEquipment>();

		/// <summary>
		/// Gets or sets the departure transportation means.
		/// </summary>
		/// <value>
		/// The departure transportation means.
		/// </value>
		public List<ICtcTransportMeans> DepartureTransportationMeans { get; set; } = new List<ICtcTransportMeans>();

		/// <summary>
		/// Gets or sets the routing countries.
		/// </summary>
		/// <value>
		/// The routing countries.
		/// </value>
		public List<ICtcRoutingCountry> RoutingCountries { get; set; } = new List<ICtcRoutingCountry>();

		/// <summary>
		/// Gets or sets the means of transport at border.
		/// </summary>
		/// <value>
		/// The means of transport at border.
		/// </value>
		public List<ICtcBorderTransportMeans> MeansOfTransportAtBorder { get; set; } = new List<ICtcBorderTransportMeans>();

		/// <summary>
		/// Gets or sets the previous documents.
		/// </summary>
		/// <value>
		/// The previou documents.
		/// </value>
		public List<ICtcPreviousDocument> PreviousDocuments { get; set; } = new List<ICtcPreviousDocument>();

		/// <summary>
		/// Gets or sets the supporting documents.
		/// </summary>
		/// <value>
		/// The supporting documents.
		/// </value>
		public List<ICtcSupportingDocument> SupportingDocuments { get; set; } = new List<ICtcSupportingDocument>();

		/// <summary>
		/// Gets or sets the transport documents.
		/// </summary>
		/// <value>
		/// The transport documents.
		/// </value>
		public List<ICtcDocument> TransportDocuments { get; set; } = new List<ICtcDocument>();

		/// <summary>
		/// Gets or sets the additional references.
		/// </summary>
		/// <value>
		/// The additional references.
		/// </value>
		public List<ICtcDocument> AdditionalReferences { get; set; } = new List<ICtcDocument>();

		/// <summary>
		/// Gets or sets the additional information.
		/// </summary>
		/// <value>
		/// The additional information.
		/// </value>
		public List<ICtcAdditionalInformation> AdditionalInformation { get; set; } = new List<ICtcAdditionalInformation>();
	}
}
