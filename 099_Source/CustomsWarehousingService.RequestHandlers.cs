/*
 * Handles several customs warehousing requests by converting request DTOs into domain identifiers,
 * passing the work to the customs warehousing data provider or to a helper object built for that
 * call, and mapping the results back into response DTOs. Change-owner events are created by
 * StockItemAdjustmentLogic, resolved from the Unity container, and only after GetUserName finds
 * the event's creator. FSD linking, removal report items, external removal imports and the file
 * creation-date check each go through the data provider or a per-call implementation built from
 * the shared providers. GetProductCodes is public and copies provider rows into DTOs with
 * ValueInjecter.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CYRETIX.Common.FileSystem;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.CustomsWarehouse;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.CustomsWarehousingService.CustomsWarehousingServiceImpl;
using CYRETIX.Sequoia.CustomsWarehousingService.ExternalRemovalDataImpl;
using CYRETIX.Sequoia.DataProvider.Contracts;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using CYRETIX.Sequoia.ExternalRemovalData.Translators.ExternalRemovalTranslatorFactory.Interfaces;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Service.Common.FaultHandling;
using CYRETIX.Sequoia.Service.Common.WorkerThreadPool;
using CYRETIX.Sequoia.Service.Contracts.CustomsWarehousingService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.CustomsWarehousingService.Dto;
using Microsoft.Practices.Unity;
using Omu.ValueInjecter;
using CustomsWarehousingServiceContracts= CYRETIX.Sequoia.Service.Contracts.CustomsWarehousingService.ServiceContracts;
using StockRecordEventDtoMapper = CYRETIX.Sequoia.Service.Contracts.CustomsWarehousingService.Mappers.StockRecordEventDtoMapper;
using StockRemovalReportItemDtoMapper = CYRETIX.Sequoia.Service.Contracts.CustomsWarehousingService.Mappers.StockRemovalReportItemDtoMapper;
using EntityIdentifierDtoMapper=CYRETIX.Sequoia.Service.Contracts.Events.Mappers.EntityIdentifierDtoMapper;
using System.ServiceModel;

namespace CYRETIX.Sequoia.CustomsWarehousingService
{
    /// <summary>
    /// Implementation of the Customs Warehousing service.
    /// </summary>
    public partial class CustomsWarehousingService :
            CustomsWarehousingServiceContracts.ICustomsWarehousingService
    {
        /// <summary>
        /// Handler for creating change owner event requests
        /// </summary>
        /// <param name="request">Request containing the details of the change owner event.</param>
        /// <returns>Response containing the details of the newly created change owner event.</returns>
        private CreateChangeOwnerEventResponse HandleCreateChangeOwnerEvent(CreateChangeOwnerEventRequest request)
        {
            var response = new CreateChangeOwnerEventResponse();
            // The incoming event is mapped to its domain form first because its CreatedBy value is
            // needed to look up the user.
            var changeOwnerEventDetails = StockRecordEventDtoMapper.ToDomain(request.StockRecordEvent, m_DomainEntitiesProvider);

            var userDetails = GetUserName(changeOwnerEventDetails.CreatedBy);
            // When GetUserName finds no user, the handler returns null instead of a response
            // object, so callers must handle a null response.
            if (userDetails == null)
            {
                return null;
            }

            // A StockItemAdjustmentLogic is resolved from the Unity container on each call. The
            // looked-up user name and credential UserId, not values taken from the request, are
            // passed as the author of the event.
            IStockItemAdjustmentLogic stockRemovalImpl = m_UnityContainer.Resolve<StockItemAdjustmentLogic>();
            IStockRecordEvent stockRecordEvent = stockRemovalImpl.CreateChangeOwnerEvent(changeOwnerEventDetails, request.StockItemNumber, userDetails.UserName, userDetails.Credential.UserId);
            // The response carries the event returned by the logic rather than the one sent in, so
            // any values the logic assigned are included.
            response.StockRecordEvent = StockRecordEventDtoMapper.ToDto(stockRecordEvent);

            return response;
        }

        /// <summary>
        /// Links to final supplementary declaration with reported stock removals.
        /// </summary>
        /// <param name="request">The request.</param>
        /// <returns></returns>
        private LinkFsdToReportedStockRemovalsResponse HandleLinkFsdToReportedStockRemovals(LinkFsdToReportedStockRemovalsRequest request)
        {
            //map request to domain
            IEntityIdentifier fsdIdentifier = EntityIdentifierDtoMapper.ToDomain(request.FsdDeclarationIdentifier, m_DomainEntitiesProvider);
            // Each reported declaration DTO is mapped to a domain identifier. ToList runs the
            // mapping once, so the Trace log and the provider call use the same list.
            var supplementaryDeclarationIdentifiers = request.ReportedCfspDeclarationList.Select(x => EntityIdentifierDtoMapper.ToDomain(x, m_DomainEntitiesProvider)).ToList();

            Logger.Debug(x => x.Message("Processing request to link FSD with ID [{0}] to Stock Removals", fsdIdentifier.Id));
            // Trace lists every supplementary declaration id joined with ", ". For example, ids 7
            // and 9 are logged as "7, 9".
            Logger.Trace(x => x.Message("Processing request to link FSD with ID [{0}] to Stock Removals which are linked to out of warehouse ISW declarations with IDs [{1}]", fsdIdentifier.Id, string.Join(", ", supplementaryDeclarationIdentifiers.Select(y => y.Id))));

            //use data provider to make appropriate changes
            m_CustomsWarehousingDataProvider.LinkFinalSupplementaryDeclarationWithStockRemovals(fsdIdentifier.Id, supplementaryDeclarationIdentifiers.Select(x => x.Id).ToList());

            // The response is empty, so success is signalled only by the provider call completing
            // without an exception.
            return new LinkFsdToReportedStockRemovalsResponse();
        }

        /// <summary>
        /// Gets the stock removal report.
        /// </summary>
        /// <param name="request">The request.</param>
        /// <returns></returns>
        private GetStockRemovalReportItemsResponse HandleGetStockRemovalReportItems(GetStockRemovalReportItemsRequest request)
        {
            // The count is read from the request DTO list before any identifiers are mapped.
            Logger.Debug(x => x.Message("Processing request to get Stock Removal report items for {0} Stock Removals", request.StockRemovalIdentifiers.Count));

            // The identifiers are mapped lazily through Select and passed as a sequence to a
            // GetStockRemovalReportImpl, which is built for this call from the data provider,
            // domain entities provider, service client factory and lookup service.
            var reportItems = new GetStockRemovalReportImpl(
                m_CustomsWarehousingDataProvider, m_DomainEntitiesProvider,
                m_ServiceClientFactory, m_LookupService).GetStockRemovalReportItems(request.StockRemovalIdentifiers.Select(x=>EntityIdentifierDtoMapper.ToDomain(x,m_DomainEntitiesProvider)));

            // Every report item is mapped to its DTO, and the results are collected into a list
            // for the response.
            return new GetStockRemovalReportItemsResponse()
                       {
                           ReportItems = reportItems.Select(x => StockRemovalReportItemDtoMapper.ToDto(x)).ToList()
                       };
        }

        /// <summary>
        /// Handler for a request to import external removal data.
        /// </summary>
        /// <param name="fileStream">The file stream.</param>
        /// <returns></returns>
        private ImportExternalRemovalDataResponse HandleImportExternalRemovalData(System.IO.Stream fileStream)
        {
            //Process the import
            var impl = new ImportExternalRemovalDataImplementation(m_ExternalRemovalTranslatorProvider, m_CustomsWarehousingDataProvider, m_LookupService, m_DomainEntitiesProvider);
            // The import implementation consumes the stream and returns the identifier of the
            // imported data, which may be null.
            IEntityIdentifier entityIdentifier = impl.ImportExternalRemovalData(fileStream);

            // A null identifier leaves ExternalRemovalDataIdentifier null instead of producing a
            // mapped DTO.
            return new ImportExternalRemovalDataResponse() { ExternalRemovalDataIdentifier = entityIdentifier != null ? EntityIdentifierDtoMapper.ToDto(entityIdentifier) : null };
        }

        /// <summary>
        /// Returns the earliest creation date for records with the 'file name' of the edi file specified.
        /// </summary>
        /// <param name="request">The request.</param>
        /// <returns></returns>
        private GetCreationDateOfExternalRemovalDataResponse HandleGetCreationDateOfExternalRemovalData(GetCreationDateOfExternalRemovalDataRequest request)
        {
            //get the filename from the path
            var fileName = PathWrapper.GetFileName(request.FilePath);

            //look for an earlier record created from this file
            Logger.Debug(x => x.Message("Checking if file [{0}] has been processed before", fileName));
            // Only the name returned by PathWrapper.GetFileName is matched against earlier
            // imports. A file with the same name in a different folder therefore counts as already
            // processed.
            var externalRemovalHeaderId = m_CustomsWarehousingDataProvider.GetExternalRemovalHeaderCreatedFromFile(fileName);

            // When there is no earlier header, the response is returned with CreationDate left at
            // its default value.
            if (!externalRemovalHeaderId.HasValue)
            {
                Logger.Debug(x => x.Message("No External Removal Data record associated with filename [{0}]", fileName));
                return new GetCreationDateOfExternalRemovalDataResponse();
            }

            // The header found by file name is loaded only to read its CreatedOn value, which
            // becomes the response's CreationDate.
            var headerData = m_CustomsWarehousingDataProvider.GetExternalRemovalHeaderData(externalRemovalHeaderId.Value);
            Logger.Debug(x => x.Message("An External Removal Data record associated with filename [{0}] was imported at [{1}]", fileName, headerData.CreatedOn));

            return new GetCreationDateOfExternalRemovalDataResponse()
            {
                CreationDate = headerData.CreatedOn
            };
        }

        /// <summary>
        /// Gets the product codes.
        /// </summary>
        /// <param name="request">The request.</param>
        /// <returns></returns>
        public GetProductCodesResponse GetProductCodes(GetProductCodesRequest request)
        {
            // The depositor and site entity ids together form the product code query.
            Logger.Debug(x => x.Message("Processing request to get stock item product codes for depositor Id [{0}] and site id [{1}]", request.Depositor.EntityId, request.Site.EntityId));
            var productCodes = m_CustomsWarehousingDataProvider.GetProductCodes(request.Depositor.EntityId, request.Site.EntityId);

            // ProductCodes is created empty, so a null provider result still returns an empty list
            // and not a null one.
            var response = new GetProductCodesResponse { ProductCodes = new List<StockItemProductCodeDto>() };

            if (productCodes == null)
            {
                return response;
            }

            foreach (var productCode in productCodes)
            {
                var mappedProductCode = new StockItemProductCodeDto();
                // InjectFrom copies properties with matching names from the provider row into the
                // DTO. Any DTO property without a match keeps its default value.
                mappedProductCode.InjectFrom(productCode);

                response.ProductCodes.Add(mappedProductCode);
            }

            // The logged count is the number of DTOs added, which equals the number of provider
            // rows.
            Logger.Debug(x => x.Message("Returning [{0}] product codes", response.ProductCodes.Count));

            return response;
        }
    }
}
