namespace CYRETIX.Sequoia.CrmService
{
    using System.Collections.Generic;
    using System.Linq;

    using static CYRETIX.Common.Guard;
    using CYRETIX.Sequoia.Common.Domain.Entities;
    using CYRETIX.Sequoia.Common.Domain.Entities.Crm;
    using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
    using CYRETIX.Sequoia.Common.Domain.Factories;
    using CYRETIX.Sequoia.CrmService.Model;
    using CYRETIX.Sequoia.DataProvider.Contracts;
    using CYRETIX.Sequoia.DataProvider.Contracts.Model;
    using CYRETIX.Sequoia.Server.Client.CrmService;
    using CYRETIX.Sequoia.Service.Contracts.CdsService.Dto;
    using CYRETIX.Sequoia.Service.Contracts.CdsService.Mappers;
    using CYRETIX.Sequoia.Service.Contracts.CommonDto.Mappers;
    using CYRETIX.Sequoia.Service.Contracts.CrmService.DataContracts;
    using CYRETIX.Sequoia.Service.Contracts.CrmService.Dto;
    using CYRETIX.Sequoia.Service.Contracts.CrmService.Mappers;
    using CYRETIX.Sequoia.Service.Contracts.CrmService.ServiceContracts;

    using Omu.ValueInjecter;

    using CYRETIX.Common.Logging;
    using CYRETIX.Sequoia.CrmService.CrmServiceImpl;

    using CYRETIX.Sequoia.Common.Domain.Events;

    public partial class CrmService : ICrmService
    {
        #region Email Report

        /// <summary>
        /// Converts the specified CrmEmailReport data object to a CrmEmailReport object
        /// </summary>
        /// <param name="dataObject">CrmEmailReport object</param>
        /// <returns>CrmEmailReport object</returns>
        private CrmEmailReportDto ConvertEmailReportToDto(ICrmEmailReportData dataObject)
        {
            var domain = dataObject.ToDomain(m_DomainEntitiesProvider);
            var dto = CrmEmailReportDtoMapper.ToDto(domain);
            return dto;
        }

        /// <summary>
        /// Converts the specified CrmEmailReport data object to a CrmEmailReport object
        /// </summary>
        /// <param name="dataObject">CrmEmailReport object</param>
        /// <returns>CrmEmailReport object</returns>
        private CrmEmailReportDto MapEmailReportToDto(ICrmEmailReportData dataObject)
        {
            var domain = dataObject.ToDomain(m_DomainEntitiesProvider);
            var dto = CrmEmailReportDtoMapper.ToDto(domain);
            return dto;
        }

        /// <summary>
        /// Converts the specified Report type data object to a report type object
        /// </summary>
        /// <param name="dataObject">Report type object</param>
        /// <returns>Report type report type object</returns>
        private ReportTypeDto MapReportTypeToDto(IReportTypeData dataObject)
        {
            var entity = this.m_DomainEntitiesProvider.CreateSequoiaEntity<IReportType>(dataObject.ReportTypeId);
            entity.Code = dataObject.Code;
            entity.Name = dataObject.Name;
            entity.DisplayName = dataObject.DisplayName;
            var dto = entity.ToDto();
            return dto;
        }

        #endregion

        /// <summary>
        /// Converts a data object representation of an CdsDeclarationItemFavourite to a domain object
        /// </summary>
        /// <param name="dataObject">A data object representation of an CdsDeclarationItemFavourite.</param>
        /// <returns>A domain object representation of an CdsDeclarationItemFavourite.</returns>

        #region Cds Declaration Item Favourite

        private ICdsDeclarationItemFavourite MapItemFavouriteToDomain(ICdsDeclarationItemFavouriteData dataObject)
        {
            var domain = dataObject.ToDomain(m_DomainEntitiesProvider);
            return domain;
        }

        private SaveCdsDeclarationItemFavouriteContext BuildSaveItemFavouriteContext(SaveCdsDeclarationItemFavouriteContextDto contextDto)         
        {
            var returnValue = new SaveCdsDeclarationItemFavouriteContext { SaveContext = contextDto.SaveContext, ItemFavourite = contextDto.CdsDeclarationItemFavourite.ToDomain(m_DomainEntitiesProvider) };
            return returnValue;
        }

        #endregion

        #region Cds Document Certificates Authorisations

        private ICrmCdsDocumentCertificateAuthorisationAdditionalReference MapAdditionalReferenceToDomain(ICrmCdsDocumentCertificateAuthorisationAdditionalReferenceData dataObject)
        {
            var domain = dataObject.ToDomain(m_DomainEntitiesProvider);
            return domain;
        }

        #endregion

        #region Cds Additional Information

        /// <summary>
        /// Converts a data object representation of an CdsAdditionalInformation to a domain object
        /// </summary>
        /// <param name="dataObject">A data object representation of an CdsAdditionalInformation.</param>
        /// <returns>A domain object representation of an CdsAdditionalInformation.</returns>
        private ICrmCdsAdditionalInformation MapAdditionalInformationToDomain(ICrmCdsAdditionalInformationData dataObject)
        {
            ICrmCdsAdditionalInformation additionalInformation = this.m_DomainEntitiesProvider.CreateSequoiaEntity<ICrmCdsAdditionalInformation>(dataObject.CdsAdditionalInformationId);
            additionalInformation.InjectFrom(dataObject);
            ((IUniqueIdentifier)additionalInformation).Id = dataObject.CdsAdditionalInformationId;
            additionalInformation.Account = this.m_DomainEntitiesProvider.CreateSequoiaEntity<IEntityIdentifier>(dataObject.AccountId);
            ((IUniqueIdentifier)additionalInformation.Account).Id = dataObject.AccountId;
            return additionalInformation;
        }

        #endregion

        #region Cds Account Relationships
        
        private CdsAccountRelationshipDto MapAccountRelationshipToDto(ICdsAccountRelationshipData dataObject)
        {
            var domain = dataObject.ToDomain(m_DomainEntitiesProvider, m_LookupService);
            var dto = CdsAccountRelationshipDtoMapper.ToDto(domain);
            return dto;
        }
        
        #endregion

        /// <summary>
        /// Gets a DataProvider account corresponding to the given id.
        /// </summary>
        /// <param name="request">GetAccountRequest object</param>
        /// <returns>GetAccountResponse object</returns>
        private GetAccountResponse HandleGetAccount(GetAccountRequest request)
        {
            Check.ObjectNotNull(request, "GetAccountRequest");
            Check.GuidNotEmpty(request.Id, "request.Id");
            Logger.Debug(h => h.Message("Received request to fetch Account with ID [{0}]", request.Id));
            var response = new GetAccountResponse();
           
            var account = DataProvider.GetAccount(request.Id);
            
            if (account == null)
            {
                Logger.Debug(h => h.Message("Could not find an account with id: [{0}]", request.Id));
                return response;
            }
            response.Account = account.ToDto(m_LookupServerService);
            return response;
        }

        /// <summary>Gets a Dataprovider account based on a shortcode.</summary>
        /// <remarks>Single use clients do not need shortcodes so should return null.</remarks>
        /// <param name="request">
        /// GetAccountMatchingShortcodeRequest object
        /// </param>
        /// <returns>
        /// GetAccountMatchingShortCodeResponse object
        /// </returns>
        private GetAccountMatchingShortCodeResponse HandleGetAccountMatchingShortCode(GetAccountMatchingShortcodeRequest request)
        {
            var response = new GetAccountMatchingShortCodeResponse();
            if (string.IsNullOrEmpty(request.ShortCode))
            {
                Logger.Debug(h => h.Message("Request does not contain shortcode assuming this is a single use client"));
                return response;
            }

            Logger.Debug(h => h.Message("Received request to fetch Account with ShortCode [{0}]", request.ShortCode));
            var account = DataProvider.GetAccountByShortCode(request.ShortCode);

            if (account == null)
            {
                Logger.Debug(h => h.Message("Could not find an account with shortcode: [{0}]", request.ShortCode));
                return response;
            }

            response.Account = account.ToDto(m_LookupServerService);
            return response;
        }

        /// <summary>
        /// Creates a new Crm Product.
        /// </summary>
        /// <param name="request"></param>
        /// <returns>Create Crm Product Response</returns>
        private CreateProductResponse HandleCreateProduct(CreateProductRequest request)
        {
            Logger.Debug(h => h.Message("Received request to create a new Crm Product"));
            var response = new CreateProductResponse();
            ICrmProduct created = DataProvider.CreateProduct(request.ProductRecord.ToDomain(m_DomainEntitiesProvider));
            if(created != null)
            {
                response.ProductRecord = created.ToDto();
            }
            InvalidateLookupCache(typeof(IProductCodeLookup));
            return response;
        }

        /// <summary>
        /// Updates a Crm Product.
        /// </summary>
        /// <param name="request"></param>
        /// <returns>Updated Crm Product Response</returns>
        private UpdateProductResponse HandleUpdateProduct(UpdateProductRequest request)
        {
            Logger.Debug(h => h.Message("Received request to update Crm Product"));
            if (request.ProductRecord == null)
            {
                Logger.Debug(h => h.Message("Crm Product Dto is null"));
                return null;
            }

            if (DataProvider.UpdateProduct(request.ProductRecord.ToDomain(m_DomainEntitiesProvider)) == null)
            {
                Logger.Debug(h => h.Message("Updated Crm Product is null"));
                return null;
            }
            InvalidateLookupCache(typeof(IProductCodeLookup));
            return new UpdateProductResponse();
        }

        /// <summary>
        /// Deletes a Crm Product.
        /// </summary>
        /// <param name="request"></param>
        /// <returns>Deleted Crm Product Response</returns>
        private DeleteProductResponse HandleDeleteProduct(DeleteProductRequest request)
        {
            Logger.Debug(h => h.Message("Received request to delete Crm Product"));
            var result = DataProvider.DeleteProduct(request.Id);
            if (result)
            {
                InvalidateLookupCache(typeof(IProductCodeLookup));
            }
            return result==false?null:new DeleteProductResponse();
        }

        /// <summary>
        /// Gets a list of CRM products based on query parameters.
        /// </summary>
        /// <param name="request">The GetProductListRequest object.</param>
        /// <returns>The GetProductListResponse object.</returns>
        private GetProductListResponse HandleGetProductList(GetProductListRequest request)
        {
            Logger.Debug(h => h.Message("Received request to fetch Crm Product List for key [{0}]", request.Key));
            var response = new GetProductListResponse();

            var list = DataProvider.GetProductList(request.SequoiaQueryDto.ToDomain(), request.Key);
          
            if (list != null && list.Any())
            {
                list.ToList().ForEach(l => response.Results.Add(new CrmProductSummaryDto
                {
                    ProductId = l.Id, // written for the build: the contract and the domain summary carry the id as ProductId/Id; neither has ChedCodes
                    CommodityCode = l.CommodityCode,
                    Description = l.Description,
                    ProductCode = l.ProductCode,
                }));
            }
          
             Logger.Debug(h => h.Message("Returning [{0}] results", response.Results.Count));
             return response;
         }
    }
}
