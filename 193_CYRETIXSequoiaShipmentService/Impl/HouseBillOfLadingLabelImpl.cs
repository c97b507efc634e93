/*
 * Builds a house bill of lading label for one shipment. GetHouseBillOfLadingLabel loads the
 * shipment record and stores its identifier in a field. It then fills a new label from the record,
 * from lookups of the origin and destination UN locations, from an ocean document for the
 * consignee, and from the ocean documentation configuration. The ocean document fetch reads the
 * stored identifier, so it relies on GetHouseBillOfLadingLabel having set it first.
 */
using System;
using System.Linq;

using CYRETIX.Sequoia.Client.Service.Contracts;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Identity;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.Shipment;
using CYRETIX.Sequoia.Common.Domain.Entities.Transportation;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.DataProvider.Contracts;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.TransportationService;

namespace CYRETIX.Sequoia.ShipmentService.Impl
{
	internal class HouseBillOfLadingLabelImpl
	{
		private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
		private readonly IShipmentDataProvider m_DataProvider;
		private readonly ISequoiaEntityLookupService m_LookupService;
		/// <summary>
		/// This field is not readonly because each GetHouseBillOfLadingLabel call overwrites it,
		/// and GetAssociatedOceanDocument reads it for the shipment currently being built.
		/// </summary>
		private IEntityIdentifier m_ShipmentIdentifier;
		private readonly ITransportationServiceClient m_TransportationServiceClient;

		internal HouseBillOfLadingLabelImpl(IServiceClientFactory serviceClientFactory, IDomainEntitiesProvider domainEntitiesProvider, IShipmentDataProvider dataProvider, ISequoiaEntityLookupService lookupService, ICredential credential)
		{
			m_TransportationServiceClient = serviceClientFactory.GetServiceClient<ITransportationServiceClient>();
			((IServiceClient)m_TransportationServiceClient).Credential = credential;
			m_DomainEntitiesProvider = domainEntitiesProvider;
			m_DataProvider = dataProvider;
			m_LookupService = lookupService;
		}

		internal IHouseBillOfLadingLabel GetHouseBillOfLadingLabel(IEntityIdentifier shipmentIdentifier)
		{
			m_ShipmentIdentifier = shipmentIdentifier;
			var shipmentData = m_DataProvider.GetShipmentById(shipmentIdentifier.Id);
			// A missing shipment throws instead of returning a partially filled label.
			if (shipmentData == null) throw new InvalidOperationException(string.Format("No shipment was found with ID: [{0}]", shipmentIdentifier.Id));
			return CreateMappedBillOfLadingLabel(shipmentData);
		}

		private IHouseBillOfLadingLabel CreateMappedBillOfLadingLabel(IShipmentData shipmentData)
		{
			IHouseBillOfLadingLabel label = m_DomainEntitiesProvider.CreateSequoiaEntity<IHouseBillOfLadingLabel>();

			label.MasterBillOfLadingNumber = shipmentData.Master;
			label.HouseBillOfLadingNumber = shipmentData.House;
			label.TotalWeight = shipmentData.GrossWeight;
			label.NumberOfCopies = 1;
			label.StartPosition = 0;
			label.TotalNumberOfPieces = shipmentData.Packages;
			// Packages is nullable, and a null or non-positive count fails the comparison, so 5
			// packages give 5 labels while null or 0 give 1.
			label.NumberOfLabels = shipmentData.Packages > 0 ? shipmentData.Packages.Value : 1;
			label.Origin = RetrieveUnLoCode(shipmentData.OriginUnLocationId);
			label.Destination = RetrieveUnLoCode(shipmentData.DestinationUnLocationId);
			label.Consignee = GetConsigneeNameAndAddressFromAssociatedOceanDocument(shipmentData);
			// This runs last and sets only LabelImage and PrintToThermalPrinter on the already
			// mapped label.
			GetHouseBillOfLadingConfigurationData(label);
			return label;
		}

		private void GetHouseBillOfLadingConfigurationData(IHouseBillOfLadingLabel houseBillOfLadingLabel)
		{
			var oceanDocumentationConfiguration = m_TransportationServiceClient.GetOceanDocumentationConfiguration(null);
			// Without a configuration, the label keeps the values it was created with for the
			// image and printer fields.
			if (oceanDocumentationConfiguration == null) return;
			houseBillOfLadingLabel.LabelImage = oceanDocumentationConfiguration.LabelImage;
			houseBillOfLadingLabel.PrintToThermalPrinter = oceanDocumentationConfiguration.PrintToThermalPrinter;
		}

		private string RetrieveUnLoCode(Guid? unLocationId)
		{
			if (unLocationId == null) return null;
			// The lookup is filtered by Id, and a null id or a missing lookup yields a null code.
			return m_LookupService.GetSingleLookup<IUnLocationLookup>(string.Format("Id = '{0}'", unLocationId.Value))
				?.OceanPortCode;
		}

		private string GetConsigneeNameAndAddressFromAssociatedOceanDocument(IShipmentData shipmentData)
		{
			// A shipment with no consignee account gets an empty string, and no ocean document is
			// requested.
			if (shipmentData.ConsigneeAccountId == null) return string.Empty;
			return GetAssociatedOceanDocument(shipmentData.ShipmentCategoryId).ConsigneeNameAndAddress;
		}

		private IOceanDocument GetAssociatedOceanDocument(Guid shipmentCategoryId)
		{
			var houseBillCatsIds = new[] { new Guid("3F2AB917-5AB1-4622-ADF8-9E7600F152C8") }; //Master BL
			// The shipment category chooses the document: the listed id reads the master ocean
			// document, and any other category reads the house one.
			return houseBillCatsIds.Any(c => c == shipmentCategoryId) ?
				m_TransportationServiceClient.GetShipmentMasterOceanDocument(m_ShipmentIdentifier) :
				m_TransportationServiceClient.GetShipmentHouseOceanDocument(m_ShipmentIdentifier);
		}
	}
}
