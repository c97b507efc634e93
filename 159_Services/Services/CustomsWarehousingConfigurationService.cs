/*
 * Exposes a per-call WCF service that reads, creates and updates customs warehouse authorisations
 * and the sites under them, going through the injected data provider for all storage. Every write
 * follows the same sequence: check the record exists or is unique, map the DTO to a domain entity
 * with the domain entities provider, validate it at commit level, persist it, then map any
 * returned entity back to a DTO. Every rejection leaves through ThrowTypedValidationFault as a
 * FaultException carrying a WarehousingConfigurationValidationFault. Each operation runs inside a
 * transaction scope, so an authorisation update and the site end dates it cascades share one
 * transaction.
 */
#region Using Directives

using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.ServiceModel;
using System.Transactions;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common.Domain.Entities.CustomsWarehouse;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Common.Domain.Validation;
using CYRETIX.Sequoia.Common.Domain.Validation.OnDemand;
using CYRETIX.Sequoia.Configuration.DataProviders;
using CYRETIX.Sequoia.Service.Common.FaultHandling;
using CYRETIX.Sequoia.Service.Contracts.ConfigurationService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.ConfigurationService.ServiceContracts;
using CYRETIX.Sequoia.Service.Contracts.ConfigurationService.Mappers;
using CYRETIX.Sequoia.ConfigurationService.Properties;

#endregion

namespace CYRETIX.Sequoia.ConfigurationService.Services
{
    /// <summary>
    /// Represents the service implementation of the <see cref="IWarehouseConfigurationService"/> service contract.
    /// </summary>
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.PerCall)]
    [ServiceBoundaryErrorHandler]
    public class CustomsWarehousingConfigurationService : IWarehouseConfigurationService
    {
        #region Fields

        /// <summary>
        /// Static, so it is shared by every per-call instance; inside a static initializer,
        /// GetCurrentMethod().DeclaringType resolves to this class.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);
        
        /// <summary>
        /// Set once in the constructor and used for every lookup, create and update.
        /// </summary>
        private readonly ICustomsWarehousingDataProvider m_DataProvider;
        /// <summary>
        /// Passed to the DTO mappers so they can build domain entities; the service never uses it
        /// directly.
        /// </summary>
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;

        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="CustomsWarehousingConfigurationService"/> class.
        /// </summary>
        /// <param name="dataProvider"> The Customs Warehousing data provider instance. </param>
        /// <param name="domainEntitiesProvider"> The domain entities provider instance. </param>
        public CustomsWarehousingConfigurationService(ICustomsWarehousingDataProvider dataProvider, IDomainEntitiesProvider domainEntitiesProvider)
        {
            m_DataProvider = dataProvider;
            m_DomainEntitiesProvider = domainEntitiesProvider;
        }

        #endregion
        
        #region Authorisation Methods

        /// <summary>
        /// TransactionScopeRequired makes WCF run the operation inside a transaction scope, even
        /// though this one only reads.
        /// </summary>
        [OperationBehavior(TransactionScopeRequired = true)]
        public GetAllWarehouseAuthorisationsResponse GetAllAuthorisations(GetAllWarehouseAuthorisationsRequest request)
        {
            Logger.Debug(x => x.Message("Processing request to Get All Authorisations"));

            // Starts with an empty list, so a store with no authorisations gives an empty
            // collection rather than null.
            var response = new GetAllWarehouseAuthorisationsResponse
            {
                Authorisations = new List<Service.Contracts.ConfigurationService.Dto.CustomsWarehouseAuthorisationDto>()
            };

            // ToArray runs the provider query once, and the loop works on that snapshot.
            var allRecords = m_DataProvider.GetAllAuthorisations().ToArray();

            foreach (var warehouseAuthorisation in allRecords)
            {
                response.Authorisations.Add(CustomsWarehouseAuthorisationDtoMapper.ToDto(warehouseAuthorisation));
            }

            // The count equals the number of records read, because each record is mapped exactly
            // once.
            Logger.Debug(x => x.Message("Returning [{0}] records", response.Authorisations.Count));

            return response;
        }
        
        [OperationBehavior(TransactionScopeRequired = true)]
        public GetWarehouseAuthorisationResponse GetAuthorisation(GetWarehouseAuthorisationRequest request)
        {
            Logger.Debug(x => x.Message("Processing request to Get Authorisation matching [{0}]", request.AuthorisationCode));

            var response = new GetWarehouseAuthorisationResponse();

            // Looks up by AuthorisationCode; a missing record is not a fault.
            var matchingRecord = m_DataProvider.GetAuthorisation(request.AuthorisationCode);

            if (matchingRecord == null)
            {
                Logger.Debug(x => x.Message("No matching record found"));

                // Returns with Authorisation left unset, so callers must check for it rather than
                // expect a fault.
                return response;
            }

            Logger.Debug(x => x.Message("Returning record ID [{0}]", matchingRecord.Id));

            response.Authorisation = CustomsWarehouseAuthorisationDtoMapper.ToDto(matchingRecord);

            return response;
        }

        [OperationBehavior(TransactionScopeRequired = true)]
        public UpdateWarehouseAuthorisationResponse UpdateAuthorisation(UpdateWarehouseAuthorisationRequest request)
        {
            // The order matters: existence, then uniqueness, then mapping and validation, and only
            // then any write, so a rejected request changes nothing.
            Logger.Debug(x => x.Message("Processing request to update Authorisation with ID [{0}]", request.Authorisation.WarehouseAuthorisationId));

            // check to see if the record actually exists
            if (m_DataProvider.GetAuthorisation(request.Authorisation.WarehouseAuthorisationId) == null)
            {
                // ThrowTypedValidationFault always throws, so no else branch is needed and
                // execution never reaches the duplicate check.
                ThrowTypedValidationFault(Resources.AuthorisationEntityName, new[] { string.Format("Customs Warehousing Authorisation with ID [{0}] does not exist", request.Authorisation.WarehouseAuthorisationId) });
            }

            // check to see if there is currently a different record with the same warehousing authorisation number
            var existingRecords = m_DataProvider.GetAuthorisation(request.Authorisation.WarehouseAuthorisation);

            // The duplicate only counts if it is a different record. For example, if record 5
            // holds number "A", updating record 5 and keeping "A" passes, but updating record 7 to
            // "A" finds record 5 and faults.
            if (existingRecords != null && existingRecords.Id != request.Authorisation.WarehouseAuthorisationId)
            {
                ThrowTypedValidationFault(Resources.AuthorisationEntityName, new[] { string.Format("Customs Warehousing Authorisation [{0}] already exists", request.Authorisation.WarehouseAuthorisation) });
            }
            
            // map dto to domain entity
            var domainObject = CustomsWarehouseAuthorisationDtoMapper.ToDomain(request.Authorisation, m_DomainEntitiesProvider);

            // Runs the domain rules on the mapped entity; any errors reach the caller together in
            // one fault.
            ValidateWarehousingAuthorisation(domainObject);

            Logger.Debug(x => x.Message("Invoking data provider to update existing record with ID [{0}]", domainObject.Id));

            // Written before the cascade, so the sites read below belong to the updated
            // authorisation number.
            m_DataProvider.UpdateAuthorisation(domainObject);

            // Must come after the update; it only acts when the authorisation now has an
            // ActiveToDate.
            UpdateExistingSites(domainObject);

            return new UpdateWarehouseAuthorisationResponse();
        }

        /// <summary>
        /// Copies an authorisation's end date onto its open-ended sites. Sites that already have
        /// their own ActiveToDate keep it, even if it is later than the authorisation's.
        /// </summary>
        private void UpdateExistingSites(IAuthorisation authorisation)
        {
            // With no end date on the authorisation there is nothing to cascade, so sites stay as
            // they are.
            if (!authorisation.ActiveToDate.HasValue)
            {
                return;
            }

            // Sites are found by the authorisation number, not by the record ID.
            var allExistingSites = m_DataProvider.GetAllSitesForAuthorisation(authorisation.WarehouseAuthorisation).ToArray();

            if (!allExistingSites.Any())
            {
                return;
            }

            // For example, if the authorisation ends on a given day and it has sites X (no end)
            // and Y (ending earlier), only X is updated, to that day.
            foreach (var site in allExistingSites)
            {
                if (!site.ActiveToDate.HasValue)
                {
                    // The fetched site entity is changed in place and then written back through
                    // the provider.
                    site.ActiveToDate = authorisation.ActiveToDate;

                    m_DataProvider.UpdateSite(site);
                }
            }
        }

        [OperationBehavior(TransactionScopeRequired = true)]
        public CreateWarehouseAuthorisationResponse CreateAuthorisation(CreateWarehouseAuthorisationRequest request)
        {
            // Unlike update, there is no existence check; the only precondition is that the
            // authorisation number is not already taken.
            Logger.Debug(x => x.Message("Processing request to create new Authorisation record [{0}]",
                                        request.Authorisation.WarehouseAuthorisation));

            // check to see if there is currently a record with the same warehousing authorisation number
            if (m_DataProvider.GetAuthorisation(request.Authorisation.WarehouseAuthorisation) != null)
            {
                ThrowTypedValidationFault(Resources.AuthorisationEntityName, new[] { string.Format("Customs Warehousing Authorisation [{0}] already exists", request.Authorisation.WarehouseAuthorisation) });
            }

            // Mapping and validation come after the duplicate check, so a duplicate is reported
            // even if the DTO would also fail validation.
            var domainObject = CustomsWarehouseAuthorisationDtoMapper.ToDomain(request.Authorisation, m_DomainEntitiesProvider);

            ValidateWarehousingAuthorisation(domainObject);

            Logger.Trace(x => x.Message("Invoking data provider to create new Authorisation record [{0}]",
                                        domainObject.WarehouseAuthorisation));

            // The response is built from the record the provider returns, not from domainObject,
            // so it carries the Id the provider assigned.
            var createdRecord = m_DataProvider.CreateAuthorisation(domainObject);

            Logger.Debug(x => x.Message("Authorisation record created with ID [{0}]", createdRecord.Id));

            return new CreateWarehouseAuthorisationResponse
            {
                Authorisation = CustomsWarehouseAuthorisationDtoMapper.ToDto(createdRecord)
            };
        }
        #endregion

        #region Site Methods

        [OperationBehavior(TransactionScopeRequired = true)]
        public GetAllWarehouseSitesResponse GetAllSitesForAuthorisation(GetAllWarehouseSitesRequest request)
        {
            // Sites are selected by the authorisation code in the request; an unknown code simply
            // gives no records.
            Logger.Debug(x => x.Message("Processing request to Get All Sites for Authorisation {0}", request.WarehouseAuthorisationCode));

            var response = new GetAllWarehouseSitesResponse();

            // Materialised once so the loop and the logged count see the same records.
            var allApplicableRecords = m_DataProvider.GetAllSitesForAuthorisation(request.WarehouseAuthorisationCode).ToArray();

            foreach (var site in allApplicableRecords)
            {
                response.Sites.Add(CustomsWarehouseSiteDtoMapper.ToDto(site));
            }

            Logger.Debug(x => x.Message("Returning [{0}] records", response.Sites.Count));

            return response;
        }
               
        [OperationBehavior(TransactionScopeRequired = true)]
        public GetWarehouseSiteResponse GetSite(GetWarehouseSiteRequest request)
        {
            // Works like GetAuthorisation, but keys on the site ShortCode.
            Logger.Debug(x => x.Message("Processing request to Get Site matching [{0}]", request.ShortCode));

            var response = new GetWarehouseSiteResponse();

            var matchingRecord = m_DataProvider.GetSite(request.ShortCode);

            if (matchingRecord == null)
            {
                Logger.Debug(x => x.Message("No matching record found"));

                // Site is left unset when nothing matches; callers get an empty response, not a
                // fault.
                return response;
            }

            Logger.Debug(x => x.Message("Returning record ID [{0}]", matchingRecord.Id));

            response.Site = CustomsWarehouseSiteDtoMapper.ToDto(matchingRecord);

            return response;
        }
        
        [OperationBehavior(TransactionScopeRequired = true)]
        public UpdateWarehouseSiteResponse UpdateSite(UpdateWarehouseSiteRequest request)
        {
            // Same order as UpdateAuthorisation, but nothing cascades from a site change.
            Logger.Debug(x => x.Message("Processing request to update Site with ID [{0}]", request.Site.SiteId));

            // check to see if the record actually exists
            if (m_DataProvider.GetSite(request.Site.SiteId) == null)
            {
                // Existence is checked by SiteId; the duplicate check below uses ShortCode.
                ThrowTypedValidationFault(Resources.SiteEntityName, new[] { string.Format("Customs Warehousing Site with ID [{0}] does not exist", request.Site.SiteId) });
            }

            // check to see if there is currently a different record with the same short code
            var existingRecords = m_DataProvider.GetSite(request.Site.ShortCode);

            // Reusing the record's own short code is allowed; the fault only fires when another
            // site ID already holds it.
            if (existingRecords != null && existingRecords.Id != request.Site.SiteId)
            {
                ThrowTypedValidationFault(Resources.SiteEntityName, new[] { string.Format("Customs Warehousing Site [{0}] already exists", request.Site.ShortCode) });
            }

            // map dto to domain entity
            var domainObject = CustomsWarehouseSiteDtoMapper.ToDomain(request.Site, m_DomainEntitiesProvider);

            ValidateWarehousingSite(domainObject);

            Logger.Debug(x => x.Message("Invoking data provider to update existing record with ID [{0}]", domainObject.Id));

            // A single write with no follow-up, unlike the authorisation update.
            m_DataProvider.UpdateSite(domainObject);

            return new UpdateWarehouseSiteResponse();
        }
        
        [OperationBehavior(TransactionScopeRequired = true)]
        public CreateWarehouseSiteResponse CreateSite(CreateWarehouseSiteRequest request)
        {
            Logger.Debug(x => x.Message("Processing request to create new Site record [{0}]",
                                        request.Site.ShortCode));

            // check to see if there is currently a record with the same short code
            if (m_DataProvider.GetSite(request.Site.ShortCode) != null)
            {
                ThrowTypedValidationFault(Resources.SiteEntityName, new[] { string.Format("Customs Warehousing Site [{0}] already exists", request.Site.ShortCode) });
            }

            var domainObject = CustomsWarehouseSiteDtoMapper.ToDomain(request.Site, m_DomainEntitiesProvider);

            ValidateWarehousingSite(domainObject);

            Logger.Trace(x => x.Message("Invoking data provider to create new Site record [{0}]",
                                        domainObject.ShortCode));

            // As with authorisations, the returned record supplies the Id used in the response.
            var createdRecord = m_DataProvider.CreateSite(domainObject);

            Logger.Debug(x => x.Message("Site record created with ID [{0}]", createdRecord.Id));

            return new CreateWarehouseSiteResponse
            {
                Site = CustomsWarehouseSiteDtoMapper.ToDto(createdRecord)
            };
        }
        #endregion

        #region Validation Helpers

        /// <summary>
        /// Builds a fresh context on each call with Error level, UpToSpecifiedLevel mode and Commit
        /// type, the same settings the site check uses.
        /// </summary>
        private void ValidateWarehousingAuthorisation(IAuthorisation authorisation)
        {
            var context = new ValidationContext
            {
                ValidationLevel = ValidationLevel.Error,
                ValidationMode = ValidationMode.UpToSpecifiedLevel,
                ValidationType = ValidationType.Commit
            };

            Logger.Debug(x => x.Message("Validating Warehouse Authorisation record [{0}]",
                                        authorisation.WarehouseAuthorisation));

            // ToArray runs the validation once, so the Any check and the message list see the same
            // errors.
            var errors = authorisation.Validate(context).ToArray();

            if (errors.Any())
            {
                Logger.Debug(x => x.Message("Warehouse Authorisation is invalid"));

                // Passes only the ErrorMessage text; the entity name goes into the fault reason,
                // not into the error list.
                ThrowTypedValidationFault(Resources.AuthorisationEntityName, errors.Select(x => x.ErrorMessage));
            }
        }

        /// <summary>
        /// Same rules as ValidateWarehousingAuthorisation, but for sites, with the site entity name
        /// in the fault.
        /// </summary>
        private void ValidateWarehousingSite(ISite site)
        {
            var context = new ValidationContext
            {
                ValidationLevel = ValidationLevel.Error,
                ValidationMode = ValidationMode.UpToSpecifiedLevel,
                ValidationType = ValidationType.Commit
            };

            Logger.Debug(x => x.Message("Validating Warehouse Site record [{0}]",
                                        site.ShortCode));

            // Materialised so that checking for errors and collecting messages do not run
            // validation twice.
            var errors = site.Validate(context).ToArray();

            if (errors.Any())
            {
                Logger.Debug(x => x.Message("Warehouse Site is invalid"));

                ThrowTypedValidationFault(Resources.SiteEntityName, errors.Select(x => x.ErrorMessage));
            }
        }

        /// <summary>
        /// Throws the individual FaultException{TDetail} for validation errors.
        /// </summary>
        private static void ThrowTypedValidationFault(string entityType, IEnumerable<string> errors)
        {
            // ToList copies the message sequence into the fault detail before the exception leaves
            // the method.
            var typedValidationEx = new WarehousingConfigurationValidationFault
            {
                ValidationErrors = errors.ToList()
            };

            // The typed FaultException lets WCF clients catch
            // FaultException<WarehousingConfigurationValidationFault> and read ValidationErrors,
            // while the reason string names the entity type.
            throw new FaultException<WarehousingConfigurationValidationFault>(
                typedValidationEx, string.Format("Unable to process request for '{0}' due to validation errors.", entityType));
        }

        #endregion
    }
}
