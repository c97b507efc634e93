/*
 * Read-only service operations that load declaration data from the data provider and reshape it
 * into response DTOs for reports, job linking, item limits and declaration state.
 * GetReportInformation loads a declaration, converts it to a domain entity, resolves the
 * responsible user and organisation, then either builds an export response itself or passes import
 * declarations on to the import report mapping. GetJobAssociationInformation copies the stored
 * party records into new domain entities so the existing party DTO mapper can produce its output.
 * GetCdsDeclarationState hands the lookup to a separate implementation object built from the cache
 * and gateway clients. The operations do not call one another and can be invoked in any order.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using CYRETIX.Common;
using CYRETIX.Sequoia.Common.Domain.BusinessLogicExtensions;
using CYRETIX.Sequoia.Common.Domain.BusinessLogicExtensions.CDS;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
using CYRETIX.Sequoia.Common.Domain.Entities.User;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.DataProvider.Contracts;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.CdsDeclarationService.Impl;
using CYRETIX.Sequoia.CdsDeclarationService.Model;
using CYRETIX.Sequoia.Server.Client.CacheService;
using CYRETIX.Sequoia.Server.Client.HeliosGatewayService;
using CYRETIX.Sequoia.Server.Client.UserService;
using CYRETIX.Sequoia.Service.Common;
using CYRETIX.Sequoia.Service.Common.FaultHandling;
using CYRETIX.Sequoia.Service.Common.WorkerThreadPool;
using CYRETIX.Sequoia.Service.Contracts;
using CYRETIX.Sequoia.Service.Contracts.CdsService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.CdsService.Dto;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Dto;

using System.ServiceModel;

using CYRETIX.Sequoia.Service.Contracts.CdsService.Mappers;
using CYRETIX.Sequoia.Service.Contracts.CdsService.ServiceContracts;

using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.CdsDeclarationService
{
    public partial class CdsDeclarationService :  ICdsDeclarationService
    {
        #region Implementation

        public GetReportInformationResponse GetReportInformation(GetReportInformationRequest request)
        {
            // A missing declaration is a hard error here, unlike GetJobAssociationInformation,
            // which answers the same case with an empty response.
            var cdsDeclarationData = m_DataProvider.GetDeclaration(request.DeclarationIdentifier.EntityId);
            if (cdsDeclarationData == null)
            {
                throw new InvalidOperationException(string.Format("No Declaration could be found for the given ID: [{0}]", request.DeclarationIdentifier.EntityId));
            }

            // The domain conversion is given the lookup service and data provider as well as the
            // entity factory.
            var cdsDeclaration = cdsDeclarationData.ToDomain(m_DomainEntitiesProvider, m_LookupService, m_DataProvider);

            IUserInformation userInformation;
            // ModifiedBy is a nullable Guid, and both null and Guid.Empty count as never modified,
            // so the creator's details are used instead. For example, ModifiedBy = Guid.Empty
            // falls through to the CreatedBy lookup.
            if (cdsDeclaration.ModifiedBy != null && cdsDeclaration.ModifiedBy != Guid.Empty)
            {
                Logger.Debug(x => x.Message($"About to look up user information from ModifiedBy ID: [{cdsDeclaration.ModifiedBy}]"));
                userInformation = UserService.GetUserInformationById(cdsDeclaration.ModifiedBy.Value);
            }
            else
            {
                Logger.Debug(x => x.Message($"About to look up user information from CreatedBy ID: [{cdsDeclaration.CreatedBy}]"));
                userInformation = UserService.GetUserInformationById(cdsDeclaration.CreatedBy);
            }

            var organisation = UserService.GetOrganisation();
            // Export declarations get exchange rates but an empty tax list, an empty tax-type
            // dictionary, blank bank details and a null payment reference. SiteName becomes null
            // when no user information came back.
            if (CdsDeclarationTypeFunctions.IsDeclarationExportType(cdsDeclaration.InternalDeclarationType.Id))
            {
                return new GetReportInformationResponse
                {
                    CdsDeclaration = CdsDeclarationDtoMapper.ToDto(cdsDeclaration),
                    OrganisationName = organisation.OrganisationName,
                    SiteName = userInformation?.SiteName,
                    ExchangeRates = GetExchangeRatesForExportDeclarion(cdsDeclaration),
                    CdsNotificationTaxDetails = new List<CdsItemLevelTaxDto>(),
                    TaxTypes = new Dictionary<string, CdsTaxTypeLookupDto>(),
                    BankDetails = new CdsBankDetailsDto(),
                    PaymentReference = null
                };
            }
            // Every non-export type goes through the import mapping, which needs the original
            // request as well as the organisation and user information already fetched.
            return MapImportDeclarationRelatedRepoortData(request, cdsDeclaration, organisation, userInformation);
        }

        public GetDeclarationsNotLinkedToJobResponse GetDeclarationsNotLinkedToJob(GetDeclarationsNotLinkedToJobRequest request)
        {
            // The message is built inside the logging lambda, so the joins and formatting run only
            // when the logger evaluates it.
            Logger.Debug(x=>x.Message("Received a request to GetDeclarationsNotLinkedToJob. "
                + string.Format("Badges: [{0}] ", string.Join(", ", request.Badges))
                + string.Format("Direction: [{0}] ", request.Direction)
                + string.Format("ExcludeAgentInventoryLinkedDeclarations [{0}]", request.ExcludeDeclarationsLinkedToAgentInventory)));

            // The three filters are passed through unchanged, and each returned row is copied
            // field by field into an unassigned-summary DTO.
            var dataList = m_DataProvider.GetDeclarationsNotLinkedToJob(request.Badges,request.Direction, request.ExcludeDeclarationsLinkedToAgentInventory);
            Logger.Debug(x => x.Message($"Returning [{dataList.Count}] results"));
            return new GetDeclarationsNotLinkedToJobResponse()
            {
                Declarations = dataList.Select(data => new Service.Contracts.CdsService.Dto.UnassignedCdsDeclarationSummaryDto()
                {
                    CdsDeclarationId = data.CdsDeclarationId,
                    Consignee = data.Consignee,
                    Importer = data.Importer,
                    Exporter = data.Exporter,
                    CreationDate = data.CreationDate,
                    DeclarationStatus = data.DeclarationStatus,
                    DeclarationType = data.DeclarationType,
                    DeclarationUcr = data.DeclarationUcr,
                    DeclarationUcrPartNumber = data.DeclarationUcrPartNumber,
                    LocalReferenceNumber = data.LocalReferenceNumber,
                    MasterUcr = data.MasterUcr,
                    TraderReference = data.TraderReference
                }).ToList()
            };

        }

        public JobAssociationInformationResponse GetJobAssociationInformation(JobAssociationInformationRequest request)
        {
            Logger.Debug(x=>x.Message("Received a request to GetJobAssociation for Cds Declaration with ID: [{0}]",request.DeclarationIdentifier.EntityId));

            var cdsDeclarationData = m_DataProvider.GetDeclaration(request.DeclarationIdentifier.EntityId);

            // An unknown ID yields a response whose CdsJobAssociationInformation is null rather
            // than a fault, so callers must check for it.
            if (cdsDeclarationData == null)
            {
                return new JobAssociationInformationResponse();
            }

            // The goods description comes from the item whose ItemNumber is 1, not from the first
            // item in the list. It is null when no item carries that number.
            var dto = new Service.Contracts.CdsService.Dto.JobAssociationInformationDto
                      {
                          CdsDeclarationId = request.DeclarationIdentifier.EntityId,
                          GoodsDescription = cdsDeclarationData.DeclarationItems.FirstOrDefault(x => x.ItemNumber == 1)?.GoodsDescription,
                      };

            if (cdsDeclarationData.TotalPackages != null)
            {
                dto.Packages = cdsDeclarationData.TotalPackages;
            }
            else
            {
                dto.Packages = null;
            }

            // InjectFrom copies the properties whose names match from the data-model party into a
            // new domain party, so the existing domain-to-DTO mapper can be reused. An absent
            // party leaves the matching DTO property unset. The same steps repeat for the exporter
            // and the consignee.
            if (cdsDeclarationData.Importer != null)
            {
                var domainEntity = m_DomainEntitiesProvider.CreateSequoiaEntity<ICdsDeclarationParty>();
                domainEntity.InjectFrom(cdsDeclarationData.Importer);
                dto.Importer = CdsDeclarationPartyDtoMapper.ToDto(domainEntity);
            }

            if (cdsDeclarationData.Exporter != null)
            {
                var domainEntity = m_DomainEntitiesProvider.CreateSequoiaEntity<ICdsDeclarationParty>();
                domainEntity.InjectFrom(cdsDeclarationData.Exporter);
                dto.Exporter = CdsDeclarationPartyDtoMapper.ToDto(domainEntity);
            }

            if (cdsDeclarationData.Consignee != null)
            {
                var domainEntity = m_DomainEntitiesProvider.CreateSequoiaEntity<ICdsDeclarationParty>();
                domainEntity.InjectFrom(cdsDeclarationData.Consignee);
                dto.Consignee = CdsDeclarationPartyDtoMapper.ToDto(domainEntity);
            }

            Logger.Debug(x => x.Message("Returning JobAssociation data for GetJobAssociation for Cds Declaration with ID: [{0}]", request.DeclarationIdentifier.EntityId));
            return new JobAssociationInformationResponse()
                   {
                       CdsJobAssociationInformation = dto
                   };
        }

        public GetMaximumNumberOfItemsAllowedResponse GetMaximumNumberOfItemsAllowed(GetMaximumNumberOfItemsAllowedRequest request)
        {
            Logger.Debug(x => x.Message("Querying data provider to GetMaximumNumberOfDeclarationItemsAllowed"));
            var result = m_DataProvider.GetMaximumNumberOfDeclarationItemsAllowed();

            Logger.Debug(x => x.Message($"Return value from the database was [{result}]"));
            // A zero from the database is treated as no configured limit, and 99 is returned
            // instead. For example, a stored value of 0 gives MaximumNumberOfItemsAllowed = 99,
            // while a stored value of 50 is returned as 50.
            if (result == 0)
            {
                Logger.Warn("Return value from the database was 0, returning 99 as maximum number of items alowed");
                return new GetMaximumNumberOfItemsAllowedResponse()
                {
                    MaximumNumberOfItemsAllowed = 99
                };
            }

            return new GetMaximumNumberOfItemsAllowedResponse()
            {
                MaximumNumberOfItemsAllowed = result
            };
        }

        public GetCdsDeclarationStateResponse GetCdsDeclarationState(GetCdsDeclarationStateRequest request)
        {
            // A null or empty LRN returns a null response, not a response with a null State, so
            // callers have to handle both outcomes.
            if (string.IsNullOrEmpty(request.LocalReferenceNumber))
            {
                Logger.Warn(x => x.Message("No Local Reference Number provided to get DeclarationState for"));
                return null;
            }

            // A new implementation object is built on every call from the current entity factory,
            // cache client, gateway client and data provider.
            var impl = new GetCdsDeclarationStateImpl(m_DomainEntitiesProvider, CacheServiceClient, HeliosGatewayServiceClient,
                m_DataProvider);

            var state = impl.GetDeclarationState(request.LocalReferenceNumber);
            // State stays null when the implementation finds no state for the LRN; otherwise it is
            // mapped to its DTO.
            return new GetCdsDeclarationStateResponse()
                   {
                       State = state != null ? CdsDeclarationStateDtoMapper.ToDto(state) : null
                   };
        }

        #endregion
    }
}
