/*
 * Exposes the shipping-document, document-configuration and air waybill stock operations of the
 * transportation service. The six ocean document operations each log, pass the request's parent
 * identifier and document type to ProcessOceanDocumentPrintRequest with a fixed document name, and
 * return an empty response. The Print form passes false as the last argument and the Generate form
 * passes true. The configuration reads go through the lazily created
 * TransportationConfigurationServiceClient and copy a non-null result into the response. Air
 * waybill stock is created, deleted and allocated through m_DataProvider, and allocation holds
 * m_NextAirWaybillNumberLock, the same lock object the stock count query takes.
 */
using System;
using System.Linq;
using System.ServiceModel;

using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.Transportation;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.DataProvider.Contracts;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using CYRETIX.Sequoia.Service.Common.FaultHandling;
using CYRETIX.Sequoia.Service.Contracts.Events.Mappers;
using CYRETIX.Sequoia.Service.Contracts.LookupService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Mappers;
using CYRETIX.Sequoia.Service.Contracts.TransportationService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.TransportationService.Mappers;
using CYRETIX.Sequoia.Service.Contracts.TransportationService.ServiceContracts;
using CYRETIX.Sequoia.Server.Client.ConfigurationService;
using CYRETIX.Sequoia.TransportationService.AirWaybillStockImpl;

namespace CYRETIX.Sequoia.TransportationService
{
    public partial class TransportService : ITransportationService
    {
        /// <summary>
        /// Print a document that mimmic a Bill of lading using the specified parameters
        /// </summary>
        /// <param name="request">Webservice request</param>
        /// <returns>webresponse</returns>
        public PrintBillOfLadingInstructionsResponse PrintBillOfLadingInstructions(PrintBillOfLadingInstructionsRequest request)
        {
            Logger.Debug(x => x.Message("Processing request to print Bill of Lading Instructions"));

            // "BillOfLadingInstructions" selects the document. GenerateBillOfLadingInstructions
            // makes the same call except that it passes true. The helper's outcome is not
            // inspected, and the response carries no data.
            ProcessOceanDocumentPrintRequest(request.ParentIdentifier, request.DocumentType, "BillOfLadingInstructions", false);

            return new PrintBillOfLadingInstructionsResponse();
        }

        /// <summary>
        /// Generate document bytes that mimics a Bill of lading using the specified parameters
        /// </summary>
        /// <param name="request">web request</param>
        /// <returns>webresponse</returns>
        public GenerateBillOfLadingInstructionsResponse GenerateBillOfLadingInstructions(GenerateBillOfLadingInstructionsRequest request)
        {
            Logger.Debug(x => x.Message("Processing request to generate Bill of Lading Instructions"));

            // This is the same call as PrintBillOfLadingInstructions except that the last argument
            // is true. The response returned is still empty.
            ProcessOceanDocumentPrintRequest(request.ParentIdentifier, request.DocumentType, "BillOfLadingInstructions", true);

            return new GenerateBillOfLadingInstructionsResponse();
        }

        /// <summary>
        /// Print a house Bill of lading using the specified parameters
        /// </summary>
        /// <param name="request">Web request</param>
        /// <returns>webresponse</returns>
        public PrintHouseBillOfLadingResponse PrintHouseBillOfLading(PrintHouseBillOfLadingRequest request)
        {
            Logger.Debug(x => x.Message("Processing request to print House Bill of Lading"));

            // The "HouseBillOfLading" document name is shared with GenerateHouseBillOfLading,
            // which differs only in passing true.
            ProcessOceanDocumentPrintRequest(request.ParentIdentifier, request.DocumentType, "HouseBillOfLading", false);

            return new PrintHouseBillOfLadingResponse();
        }

        /// <summary>
        /// Generate House bill of lading pdf bytes using the specified parameters
        /// </summary>
        /// <param name="request">webrequest</param>
        /// <returns>webresponse</returns>
        public GenerateHouseBillOfLadingResponse GenerateHouseBillOfLading(GenerateHouseBillOfLadingRequest request)
        {
            Logger.Debug(x => x.Message("Processing request to generate House Bill of Lading"));

            // This matches PrintHouseBillOfLading apart from the true flag, and the response is
            // empty.
            ProcessOceanDocumentPrintRequest(request.ParentIdentifier, request.DocumentType, "HouseBillOfLading", true);

            return new GenerateHouseBillOfLadingResponse();
        }

        /// <summary>
        /// Print a standard shipping note using the specified request
        /// </summary>
        /// <param name="request">webrequest</param>
        /// <returns>webresponse</returns>
        public PrintStandardShippingNoteResponse PrintStandardShippingNote(PrintStandardShippingNoteRequest request)
        {
            Logger.Debug(x => x.Message("Processing request to print standard shipping note"));

            // The "StandardShippingNote" document name is shared with
            // GenerateStandardShippingNote, which differs only in passing true.
            ProcessOceanDocumentPrintRequest(request.ParentIdentifier, request.DocumentType, "StandardShippingNote", false);

            return new PrintStandardShippingNoteResponse();
        }

        /// <summary>
        /// Generates the Standard shipping note pdf document  using the specified request
        /// </summary>
        /// <param name="request">webrequest</param>
        /// <returns>webresponse</returns>
        public GenerateStandardShippingNoteResponse GenerateStandardShippingNote(GenerateStandardShippingNoteRequest request)
        {
            Logger.Debug(x => x.Message("Processing request to generate standard shipping note"));

            // This matches PrintStandardShippingNote apart from the true flag, and the response is
            // empty.
            ProcessOceanDocumentPrintRequest(request.ParentIdentifier, request.DocumentType, "StandardShippingNote", true);

            return new GenerateStandardShippingNoteResponse();
        }

        /// <summary>
        /// Gets the collection note configuration at a Site level
        /// </summary>
        /// <param name="request">The Collection note configuration request</param>
        /// <returns>Collection note Configuration</returns>
        public GetCollectionNoteConfigurationResponse GetCollectionNoteConfiguration(GetCollectionNoteConfigurationRequest request)
        {
            Logger.Debug(x => x.Message("Processing request to get Site level Collection Note configuration"));

            // SiteIdentifier is converted to a domain identifier through m_DomainEntitiesProvider
            // before the configuration client is asked. The client is created on first use and
            // kept for this service instance.
            var collectionNoteConfiguration = TransportationConfigurationServiceClient.GetCollectionNoteConfiguration(request.SiteIdentifier.ToDomain(m_DomainEntitiesProvider));

            var response = new GetCollectionNoteConfigurationResponse();

            // A null configuration leaves CollectionNoteConfiguration unset, so the caller gets a
            // response whose property is null rather than a fault.
            if (collectionNoteConfiguration != null)
            {
                response.CollectionNoteConfiguration = collectionNoteConfiguration.ToDto();
            }

            return response;
        }

        /// <summary>
        /// Gets the delivery note configuration at a Site level
        /// </summary>
        /// <param name="request">The Delivery note configuration request</param>
        /// <returns>Delivery note Configuration</returns>
        public GetDeliveryNoteConfigurationResponse GetDeliveryNoteConfiguration(GetDeliveryNoteConfigurationRequest request)
        {
            Logger.Debug(x => x.Message("Processing request to get Site level Delivery Note configuration"));

            // This uses the same site-to-domain conversion and lazily created client as
            // GetCollectionNoteConfiguration.
            var deliveryNoteConfiguration = TransportationConfigurationServiceClient.GetDeliveryNoteConfiguration(request.SiteIdentifier.ToDomain(m_DomainEntitiesProvider));

            var response = new GetDeliveryNoteConfigurationResponse();

            // A null result leaves DeliveryNoteConfiguration unset instead of raising a fault.
            if (deliveryNoteConfiguration != null)
            {
                response.DeliveryNoteConfiguration = deliveryNoteConfiguration.ToDto();
            }

            return response;
        }

        /// <summary>
        /// Gets the trading conditions configured at systems level
        /// </summary>
        /// <param name="request">Get Configured TradingConditions webrequest</param>
        /// <returns>webresponse</returns>
        public GetConfiguredTradingConditionsResponse GetConfiguredTradingConditions(GetConfiguredTradingConditionsRequest request)
        {
            Logger.Debug(x => x.Message("Processing request to get configured Trading Conditions"));

            // TradingConditionsType is passed through without mapping. The client's result goes
            // into the response as is, with no null check or conversion.
            var tradingConditions = TransportationConfigurationServiceClient.GetTradingConditions(request.TradingConditionsType);

            return new GetConfiguredTradingConditionsResponse
                       {
                           TradingConditions = tradingConditions
                       };
        }

        public CreateAirWaybillBatchResponse CreateAirWaybillBatch(CreateAirWaybillBatchRequest request)
        {
            // The DTO batch is mapped to a domain batch first, so its FirstAirWaybillNumber can be
            // logged and the stock manager receives domain data.
            var batch = request.AirWaybillBatch.ToDomain(m_DomainEntitiesProvider);

            Logger.Debug(x => x.Message("Processing request to create a batch of Airwaybills starting {0}", batch.FirstAirWaybillNumber));

            // A fresh stock manager is built for each call over the shared data provider, and
            // creating the batch entries is left to CreateBatch.
            var manager = new AirWaybillStockImpl.AirWaybillStockImpl(m_DataProvider);
            manager.CreateBatch(batch);

            return new CreateAirWaybillBatchResponse();
        }

        public DeleteAirWaybillStockResponse DeleteAirWaybillStock(DeleteAirWaybillStockRequest request)
        {
            // Only the EntityId of each identifier is used, and duplicates in the request are
            // passed on as given.
            var airwaybillIdList = request.AirWaybillStockIdentifiers.Select(x => x.EntityId).ToList();

            // The used check covers the whole list, so one used item blocks deletion of every item
            // in the request. In that case nothing is deleted and the fault below is thrown.
            if (m_DataProvider.IsAnyAirWaybillStockUsed(airwaybillIdList))
            {
                Logger.Error(x => x.Message("Cannot delete used airwaybillstock"));
                const string errorMessage = "Cannot delete used airwaybillstock";
                var fault = new CannotDeleteUsedBatchItemFault();
                fault.ValidationErrors.Add("Used Airwaybill Stock found");
                // The fault carries one validation message plus the reason text, so the client
                // receives a typed CannotDeleteUsedBatchItemFault rather than a generic error.
                throw new FaultException<CannotDeleteUsedBatchItemFault>(fault, errorMessage);
            }

            Logger.Debug(x => x.Message("About to delete airwaybill stock list"));
            // Deletion only runs once no item in the list was reported as used.
            m_DataProvider.DeleteAirWaybillStocks(airwaybillIdList);

            return new DeleteAirWaybillStockResponse();
        }

        public AllocateAirWaybillInStockResponse AllocateAirWaybillInStock(AllocateAirWaybillInStockRequest request)
        {
            // The response is created before any lookup, so every exit path returns the same empty
            // response type.
            Logger.Debug(x => x.Message("About to allocate airwaybill in stock for airwaybillnumber [{0}]", request.AirWaybillNumber));

            var response = new AllocateAirWaybillInStockResponse();

            // Both the parent branch and the air carrier are mapped before the lock is taken. This
            // keeps the locked section down to the stock read and update.
            var branch = request.Parent.ToDomain(m_DomainEntitiesProvider);
            var airCarrier = request.AirCarrier.ToDomain(m_DomainEntitiesProvider);

            // We are locking this method and ensuring 1 density to avoid the 
            // UpdateAirWaybillStock update locks and deadlocks
            lock (m_NextAirWaybillNumberLock)
            {
                // Stock is looked up by carrier id together with the air waybill number, so the
                // same number under another carrier is a different record.
                IAirWaybillStockData airWaybillStockData = m_DataProvider.GetAirWaybillStock(airCarrier.Id, request.AirWaybillNumber);
                if (airWaybillStockData == null)
                {
                    Logger.Debug(x => x.Message("AirWaybillStock does not exist for airwaybillnumber [{0}]", request.AirWaybillNumber));
                    // An unknown number is not treated as an error: the empty response is returned
                    // and no update is made.
                    return response;
                }

                // The branch id and the current local time are written against the stock record.
                // The record's existing ReservedOn value is read here and passed back as it was.
                m_DataProvider.UpdateAirWaybillStock(airWaybillStockData.AirWaybillStockId, request.AirWaybillNumber, branch.Id, DateTime.Now, airWaybillStockData.ReservedOn);

                Logger.Debug(x => x.Message("Dataprovider UpdateAirWaybillStock for airwaybillnumber [{0}] called", request.AirWaybillNumber));
            }

            return response;
        }
    }
}
