/*
 * Exposes QUANEBEX inventory operations, each inside a transaction scope: creating an inventory
 * from its DTO, finding one by its six-part natural key, maintaining split records, and converting
 * an inventory to a consolidation. Each operation maps between DTOs and domain objects and hands
 * the work to DataProvider. Rule failures are reported as FaultException<QuanebexValidationFault>
 * carrying the error messages, and they are raised before anything is written.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common.Domain.BusinessLogicExtensions.Quanebex;
using CYRETIX.Sequoia.Common.Domain.Entities.Quanebex;
using CYRETIX.Sequoia.QuanebexService.Mapping;
using CYRETIX.Sequoia.Service.Contracts.QuanebexService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.QuanebexService.Mappers;

using Microsoft.Practices.Unity;

using IQuanebexServiceContract = CYRETIX.Sequoia.Service.Contracts.QuanebexService.ServiceContracts.IQuanebexService;

using QuanebexServiceResourceProvider = CYRETIX.Sequoia.QuanebexService.Properties.Resources;

namespace CYRETIX.Sequoia.QuanebexService
{
    public partial class QuanebexService : IQuanebexServiceContract
    {
        #region IQuanebexService

        [OperationBehavior(TransactionScopeRequired = true)]
        public CreateQuanebexInventoryConsignmentResponse CreateQuanebexInventoryConsignment(CreateQuanebexInventoryConsignmentRequest request)
        {
            Logger.Debug(x => x.Message("Received request to create a new QUANEBEX Inventory record"));

            Logger.Debug(x => x.Message("Invoking IQuanebexDataProvider to create QUANEBEX Inventory"));
            // The request DTO becomes a domain entity through m_DomainEntitiesProvider. The
            // response carries the entity the provider returns, mapped back, so its Id is the one
            // assigned on creation.
            var createdInventory = DataProvider.CreateQuanebexInventory(request.QuanebexInventory.ToDomain(m_DomainEntitiesProvider));

            Logger.Debug(x => x.Message("Completed creating QuanebexInventory. ID is [{0}]", createdInventory.Id));

            return new CreateQuanebexInventoryConsignmentResponse { QuanebexInventory = createdInventory.ToDto() };
        }

        [OperationBehavior(TransactionScopeRequired = true)]
        public GetInventoryByNaturalKeyResponse GetQuanebexInventoryByNaturalKey(GetInventoryByNaturalKeyRequest request)
        {
            Logger.Debug(x => x.Message("Received request to get an existing QUANEBEX Inventory record"));

            // A null or empty house or split reference shows as an empty string only in this log
            // line; the data provider gets the request values unchanged.
            Logger.Debug
            (
                x => x.Message
                (
                    "Invoking IQuanebexDataProvider with ShedCode [{0}] ShedLocation [{1}] Prefix [{2}] Master [{3}] House [{4}] SRF [{5}]"
                    ,
                    request.ShedCode,
                    request.ShedLocation,
                    request.AirwaybillPrefix,
                    request.AirwaybillMaster,
                    string.IsNullOrEmpty(request.AirwaybillHouse) ? string.Empty : request.AirwaybillHouse,
                    string.IsNullOrEmpty(request.AirwaybillSplitReference) ? string.Empty : request.AirwaybillSplitReference
                )
            );

            var foundInventory = DataProvider.GetQuanebexInventoryByNaturalKey(request.ShedCode, request.ShedLocation, request.AirwaybillPrefix, request.AirwaybillMaster,
                                                                           request.AirwaybillHouse, request.AirwaybillSplitReference);

            var response = new GetInventoryByNaturalKeyResponse();
            // Finding nothing is not an error: the response goes back with QuanebexInventory left
            // unset.
            if (foundInventory == null)
            {
                Logger.Debug(x => x.Message("No matching QUANEBEX Inventory found"));
                return response;
            }

            Logger.Debug(x => x.Message("Found matching QUANEBEX Inventory record with ID [{0}]", foundInventory.Id));
            response.QuanebexInventory = foundInventory.ToDto();

            return response;
        }

        [OperationBehavior(TransactionScopeRequired = true)]
        public MaintainSplitsResponse MaintainSplits(MaintainSplitsRequest request)
        {                                             
            Logger.Debug(x => x.Message("Maintaining splits for parent QuanebexInventory ID [{0}]"
                                        , request.QuanebexInventoryToMaintain.QuanebexInventoryId));

            // Split references are compared as parsed integers, so "1" and "01" count as
            // duplicates, and int.Parse throws on any value that is not a whole number. For
            // example, references "1", "01" and "2" give the distinct set {1, 2}. That count of 2
            // does not match the 3 records, so the fault is raised.
            var distinctSrfCount = request.QuanebexInventoryToMaintain.SubordinateRecords
                                          .Select(x => int.Parse(x.AirWaybillSplitReference))
                                          .ToList()
                                          .Distinct()
                                          .Count();
            if (distinctSrfCount != request.QuanebexInventoryToMaintain.SubordinateRecords.Count)
            {
                var quanebexValidationFault = new QuanebexValidationFault
                {
                    ValidationErrors = new List<string>
                    {
                        QuanebexServiceResourceProvider.DuplicateSplitReferenceNumberErrorMessage
                    }
                };

                throw new FaultException<QuanebexValidationFault>(quanebexValidationFault, new FaultReason("QUANEBEX record has validation errors"));
            }

            // The mapper is resolved from the container on each call and carries out the split
            // maintenance with DataProvider; its response is returned as is.
            var quanebexSplitConsignmentsMapper = m_UnityContainer.Resolve<QuanebexSplitConsignmentsMapper>();

            return quanebexSplitConsignmentsMapper.MaintainSplits(request.QuanebexInventoryToMaintain, DataProvider);
        }

        [OperationBehavior(TransactionScopeRequired = true)]
        public ConvertToConsolidationResponse ConvertToConsolidation(ConvertToConsolidationRequest request)
        {
            Logger.Trace(x => x.Message("Converting QuanebexInventory ID [{0}] to a consolidation", request.Id));

            IQuanebexInventory quanebexInventoryToConvert = DataProvider.GetQuanebexInventory(request.Id);

            // Each failed rule from CanConvertToConsolidation adds its ErrorMessage; an empty list
            // lets the conversion go ahead.
            var validationErrors = quanebexInventoryToConvert.CanConvertToConsolidation()
                                                         .ToArray()
                                                         .Select(validationResult => validationResult.ErrorMessage)
                                                         .ToList();

            if (validationErrors.Any())
            {
                var quanebexValidationFault = new QuanebexValidationFault { ValidationErrors = validationErrors };

                throw new FaultException<QuanebexValidationFault>(quanebexValidationFault, new FaultReason("QUANEBEX record has validation errors"));
            }

            // Each of two fixed category ids is replaced by a paired id, and any other category is
            // kept. The checks run in order, but the first replacement value is not the one the
            // second check tests, so a single call changes the category at most once.
            if (quanebexInventoryToConvert.ConsignmentCategoryId == new Guid("3A01A94B-8DE4-4A44-808F-9B53009003AD"))
            {
                quanebexInventoryToConvert.ConsignmentCategoryId = new Guid("C1F6E00C-A636-4315-B4D2-9B5300901742");
            }

            if (quanebexInventoryToConvert.ConsignmentCategoryId == new Guid("4EF6BF7B-8246-4560-9F53-9B3800887CC8"))
            {
                quanebexInventoryToConvert.ConsignmentCategoryId = new Guid("D1AD223E-35A1-4776-9F3C-9B38008893FB");
            }

            // The changed entity is saved. The response carries no data, so success shows only as
            // the absence of a fault.
            DataProvider.UpdateQuanebexInventory(quanebexInventoryToConvert);

            return new ConvertToConsolidationResponse();
        }

        #endregion
    }
}
