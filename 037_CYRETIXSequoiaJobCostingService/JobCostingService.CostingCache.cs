/*
 * Implements five job costing operations: saving a header, reading the enterprise configuration,
 * reading a currency's default exchange rate, and taking or releasing a per-entity edit lock held
 * in the cache service. A save runs in a fixed order: parent existence check, then validation,
 * then preparation and persistence, and any failed check ends the call with a typed fault. The
 * lock stores the holder's user id under the key "JobCostingEntity_" plus the related entity's Id,
 * with a two-minute lifetime. A holder keeps the lock by calling AllocateJobCostingCacheKey again
 * within that time and gives it up through ExpireJobCostingCache. Both lock operations take
 * m_JobCostingCacheLock, so their cache reads and writes do not interleave with each other on that
 * object.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Identity;
using CYRETIX.Sequoia.Common.Domain.Entities.JobCosting;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.DataProvider.Contracts;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using CYRETIX.Sequoia.Server.Client.CacheService;
using CYRETIX.Sequoia.Server.Client.ConfigurationService;
using CYRETIX.Sequoia.Service.Contracts.JobCostingService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.JobCostingService.Dto;
using CYRETIX.Sequoia.Service.Contracts.JobCostingService.Mappers;
using CYRETIX.Sequoia.Service.Contracts.JobCostingService.ServiceContracts;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Mappers;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.JobCostingService.Model;
using CYRETIX.Sequoia.Service.Contracts.Events.Mappers;


namespace CYRETIX.Sequoia.JobCostingService
{
    public partial class JobCostingService : IJobCostingService
    {
        #region IJobCostingService Methods
        public SaveJobCostingHeaderResponse SaveJobCostingHeader(SaveJobCostingHeaderRequest request)
        {
            var jobCostingHeader = JobCostingHeaderDtoMapper.ToDomain(request.JobCostingHeader, m_DomainEntitiesProvider);
            Logger.Debug(x => x.Message("Processing Request to Save Job Costing Header ID[{0}]",
                                        request.JobCostingHeader.JobCostingHeaderId));

            // The parent check comes before validation, so a header whose parent is gone gets
            // JobCostingParentNoLongerExistsFault instead of a list of validation messages.
            if (!ParentEntityStillExists(jobCostingHeader.Parent as IEntityIdentifier))
            {
                throw new FaultException<JobCostingParentNoLongerExistsFault>(
                    new JobCostingParentNoLongerExistsFault
                        {
                            ValidationErrors = new List<string> { "Job Costing parent has been deleted." }
                        }, new FaultReason("Job Costing parent has been deleted."));
            }

            // All validation messages are collected first, so one JobCostingHeaderValidationFault
            // carries every problem, not just the first.
            var errors = ValidateJobCostingHeader(jobCostingHeader);

            if (errors.Any())
            {
                throw new FaultException<JobCostingHeaderValidationFault>(
                    new JobCostingHeaderValidationFault
                    {
                        ValidationErrors = errors
                    }, new FaultReason("Save JobCosting Header failed validation"));
            }

            // These three steps run only after both checks pass, so a rejected request never
            // reaches persistence.
            RemoveInvalidAccrualSaleAndDomainObjects(jobCostingHeader);
            SetCreatedAndModifiedValues(jobCostingHeader);
            var savedJobCostingHeader = UpdateExistingJobCostingHeader(jobCostingHeader);

           
            // The response is mapped from the header returned by UpdateExistingJobCostingHeader,
            // not from the incoming one.
            return new SaveJobCostingHeaderResponse
                       {
                           JobCostingHeader = JobCostingHeaderDtoMapper.ToDto(savedJobCostingHeader)
                       };
        }

        public GetJobCostingEnterpriseConfigurationResponse GetEnterpriseConfiguration(GetJobCostingEnterpriseConfigurationRequest request)
        {
            var response = new GetJobCostingEnterpriseConfigurationResponse();

            var config = JobCostingConfigurationServiceClient.GetEnterpriseConfiguration();
            // With no configuration, the response is returned with
            // JobCostingEnterpriseConfiguration left unset, not as a fault.
            if (config != null)
            {
                response.JobCostingEnterpriseConfiguration = JobCostingEnterpriseConfigurationDtoMapper.ToDto(config);
            }

            return response;
        }

        public GetDefaultExchangeRateForCurrencyResponse GetDefaultExchangeRateForCurrency(GetDefaultExchangeRateForCurrencyRequest request)
        {
            var currencyLookup = CurrencyLookupDtoMapper.ToDomain(request.Currency, m_DomainEntitiesProvider);
            
            Logger.Debug(x => x.Message(string.Format("Processing request to retrieve exchange rate for currency ID: [{0}]", currencyLookup.Id)));
            var exchangeRate = m_JobCostingDataProvider.GetDefaultExchangeRateForCurrency(currencyLookup.Id);
            
            // A missing rate is not an error here: callers get a response whose ExchangeRate is
            // unset and must check for it.
            if (exchangeRate == null)
            {
                Logger.Debug(x => x.Message(string.Format("Unable to find default exchange rate for currency code {0}", currencyLookup.Code)));  
                return(new GetDefaultExchangeRateForCurrencyResponse());
            }

            return new GetDefaultExchangeRateForCurrencyResponse
                        {
                            ExchangeRate = exchangeRate.ToDto(m_LookupService)
                        };
        }


        public  AllocateJobCostingCacheKeyResponse AllocateJobCostingCacheKey(AllocateJobCostingCacheKeyRequest request)
        {
            var relatedEntityIdentifier = EntityIdentifierDtoMapper.ToDomain(request.JobCostingRelatedIdentifier, m_DomainEntitiesProvider);
            Logger.Debug(x => x.Message(string.Format("Request recieved to allocate JobCostingCache Key for Job Costing Related entity type: [{0}] with ID: [{1}]", relatedEntityIdentifier.EntityType, relatedEntityIdentifier.Id)));
            // The holder is identified by the UserId of the credential carried in the request
            // headers.
            var requestingUserCredential = GetCredentialFromOperationContext(OperationContext.Current);
            var requestingUserId = requestingUserCredential.UserId;

            var jobCostingCacheAllocation = m_DomainEntitiesProvider.CreateSequoiaEntity<IJobCostingCacheAllocation>();

            // The key uses only the Id, not the EntityType, so two related entities with the same
            // Id share one lock.
            var cacheKey = string.Format("JobCostingEntity_{0}",  relatedEntityIdentifier.Id);
            Logger.Debug(x => x.Message(string.Format("Querying cache for existing entry with cacheKey: [{0}]",cacheKey)));

            // The read and the put must happen as one step: without the lock, two callers could
            // both see an empty entry and both store their own id.
            lock (m_JobCostingCacheLock)
            {
                var cachedValue = CacheServiceClient.Get(cacheKey);

                // A null or empty value means no one holds the lock. The caller takes it for two
                // minutes and gets IsLocked false with no LockingUser.
                if (string.IsNullOrEmpty(cachedValue))
                {
                    Logger.Debug(x => x.Message(string.Format("Nothing currently cached for cache key : [{0}]. Creating cache entry for user with ID: [{1}]", cacheKey, requestingUserId)));
                    CacheServiceClient.Put(cacheKey, requestingUserId.ToString(), TimeSpan.FromMinutes(2));
                    jobCostingCacheAllocation.IsLocked = false;
                    return new AllocateJobCostingCacheKeyResponse
                    {
                        JobCostingCacheAllocation = jobCostingCacheAllocation.ToDto()
                    };
                }
                    
                Logger.Debug(x => x.Message(string.Format("An entry already exists for cacheKey: [{0}]", cacheKey)));
                       
                // The stored value is parsed as a Guid. If it belongs to the caller, it is put
                // again with a fresh two-minute lifetime, which is how a holder renews.
                if (new Guid(cachedValue) == requestingUserId)
                {
                    Logger.Debug(x => x.Message("Determined that the requestor of the cache is the same user which has the lock for the cache. Updating TimetoLive to 2 minutes."));
                    CacheServiceClient.Put(cacheKey, cachedValue, TimeSpan.FromMinutes(2));
                }
                else
                {
                    // The entry is left untouched, so the other user's expiry time does not
                    // change.
                    Logger.Debug(x => x.Message("Determined that the requestor of the cache is not the same user which has the lock for the cache. " + 
                                                string.Format("the locking user has UserID: [{0}]. The cache will not be updated.", cachedValue)));
                }
                // IsLocked is true both when the caller renews and when someone else holds the
                // lock. For example, A allocates and gets false; A again within two minutes gets
                // true with LockingUser A; B gets true with LockingUser A. Callers compare
                // LockingUser with their own id to tell these apart.
                jobCostingCacheAllocation.IsLocked = true;
                jobCostingCacheAllocation.LockingUser = new Guid(cachedValue);
            }
            return new AllocateJobCostingCacheKeyResponse
                   {
                       JobCostingCacheAllocation = jobCostingCacheAllocation.ToDto()
                   };
        }

        public ExpireJobCostingCacheResponse ExpireJobCostingCache(ExpireJobCostingCacheRequest request)
        {
            var jobCostingRelatedIdentifier = EntityIdentifierDtoMapper.ToDomain(request.JobCostingRelatedIdentifier, m_DomainEntitiesProvider);
            Logger.Debug(x => x.Message(string.Format("Request recieved to expire JobCostingCache Key for Job Costing Related Entity type: [{0}] with ID: [{1}]", jobCostingRelatedIdentifier.EntityType, jobCostingRelatedIdentifier.Id)));
            
            // This must match the key format in AllocateJobCostingCacheKey, or the expiry would
            // miss the entry.
            var cacheKey = string.Format("JobCostingEntity_{0}", jobCostingRelatedIdentifier.Id);
            
            lock (m_JobCostingCacheLock)
            {
                // The entry is expired whoever holds it; no user comparison is made.
                CacheServiceClient.Expire(cacheKey);
            }

            return(new ExpireJobCostingCacheResponse());
        }

        #endregion
    }
}
