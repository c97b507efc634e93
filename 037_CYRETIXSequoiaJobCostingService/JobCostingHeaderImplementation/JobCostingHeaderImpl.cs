/*
 * Decides whether the job costing header linked to a parent entity may be deleted, and returns the
 * reasons it may not; an empty list means deletion may go ahead. CanDeleteJobCostingHeader finds
 * the header through the entity linking client and hands it to CanDeleteJobCosting. That method
 * first checks the header's charge lines for live sales or accruals. It then reads the caller's
 * credential from the current WCF operation context. Finally it claims or checks a two-minute
 * cache entry per parent, which acts as an edit lock held by one user at a time. The three service
 * clients are built from the factory on first use and kept for the life of the instance.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common.Domain.Entities.Identity;
using CYRETIX.Sequoia.Common.Domain.Entities.User;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.DataProvider.Contracts;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.CacheService;
using CYRETIX.Sequoia.Server.Client.EntityLinkingService;
using CYRETIX.Sequoia.Server.Client.UserService;
using CYRETIX.Sequoia.Service.Common.Extensions;
using System.ServiceModel;

namespace CYRETIX.Sequoia.JobCostingService.JobCostingHeaderImplementation
{
    public class JobCostingHeaderImpl
    {
        private readonly IJobCostingDataProvider m_JobCostingDataProvider;
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
        private readonly IServiceClientFactory m_ServiceClientFactory; 

        private IEntityLinkingServiceClient EntityLinkingServiceClient
        {
            get
            {
                // The factory is asked only while the backing field is null, so the first client
                // it returns is reused by later calls on this instance; the user and cache clients
                // below follow the same pattern.
                return m_EntityLinkingServiceClient ?? (m_EntityLinkingServiceClient = m_ServiceClientFactory.GetServiceClient<IEntityLinkingServiceClient>());
            }
        }

        private IUserServiceClient UserServiceClient
        {
            get
            {
                return m_UserServiceClient ?? (m_UserServiceClient = m_ServiceClientFactory.GetServiceClient<IUserServiceClient>());
            }
        }

        private ICacheServiceClient CacheServiceClient
        {
            get
            {
                return m_CacheServiceClient ?? (m_CacheServiceClient = m_ServiceClientFactory.GetServiceClient<ICacheServiceClient>());
            }
        }

        private IEntityLinkingServiceClient m_EntityLinkingServiceClient;
        private ICacheServiceClient m_CacheServiceClient;
        private IUserServiceClient m_UserServiceClient;

        /// <summary>
        /// Guards the read-then-write on the cache entry so that two calls on this instance cannot
        /// both find it empty and both claim it; callers that use other instances are not
        /// serialised by it.
        /// </summary>
        private readonly object m_DeleteJobCostingCacheLock = new object();

        public JobCostingHeaderImpl(IDomainEntitiesProvider domainEntitiesProvider, IServiceClientFactory serviceClientFactory, IJobCostingDataProvider jobCostingDataProvider)
        {
            m_DomainEntitiesProvider = domainEntitiesProvider;
            m_ServiceClientFactory = serviceClientFactory;
            m_JobCostingDataProvider = jobCostingDataProvider;
        }

        /// <summary>
        /// When no header is linked, the result is an empty list, so a parent without job costing
        /// is never blocked; otherwise the parent identifier is passed on because the cache lock is
        /// keyed on it.
        /// </summary>
        public IList<string> CanDeleteJobCostingHeader(IEntityIdentifier jobCostingParentIdentifier)
        {
            Logger.Debug(x => x.Message(string.Format("Attempting to call EntityLinkingService for jobcosting parent ID [{0}].", jobCostingParentIdentifier.Id)));
            var jobCostingHeaderIdentifier = EntityLinkingServiceClient.GetJobCostingHeaderIdentifierAssociatedToParent(jobCostingParentIdentifier);

            if (jobCostingHeaderIdentifier == null)
            {
                return new List<string>();
            }

            return CanDeleteJobCosting(jobCostingHeaderIdentifier, jobCostingParentIdentifier);
        }

        /// <summary>
        /// Returns at the first blocking step, so charge-line reasons skip the credential and cache
        /// checks entirely. An empty result has a side effect: the caller has just taken or renewed
        /// the two-minute lock for this parent.
        /// </summary>
        public IList<string> CanDeleteJobCosting(IEntityIdentifier jobCostingHeaderIdentifier, IEntityIdentifier jobCostingParentIdentifier)
        {
            var reasons = CanDeleteChargeLines(jobCostingHeaderIdentifier);
            if (reasons.Any())
            {
                return reasons;
            }

            var credential = GetCredentialFromOperationContext(System.ServiceModel.OperationContext.Current);
            if (credential == null)
            {
                reasons.Add("No credentials found in the request headers");
                return reasons;
            }
            var requestingUserId = credential.UserId;

            // Keyed on the parent rather than the header, so every check for one parent shares the
            // same entry; a parent id g gives the key JobCostingEntity_g.
            var cacheKey = string.Format("JobCostingEntity_{0}",jobCostingParentIdentifier.Id);

            Logger.Debug(x => x.Message(string.Format("Querying cache for existing entry with cacheKey: [{0}]", cacheKey)));

            lock (m_DeleteJobCostingCacheLock)
            {
                var cachedValue = CacheServiceClient.Get(cacheKey);

                if (string.IsNullOrEmpty(cachedValue))
                {
                    Logger.Debug(x => x.Message(string.Format("Nothing currently cached for cache key : [{0}]. Creating cache entry for user with ID: [{1}]", cacheKey, requestingUserId)));
                    CacheServiceClient.Put(cacheKey, requestingUserId.ToString(), TimeSpan.FromMinutes(2));

                    return reasons;
                }

                Logger.Debug(x => x.Message(string.Format("An entry already exists for cacheKey: [{0}]", cacheKey)));

                // The stored value is the holder's user id as text; new Guid throws
                // FormatException if that text is not in a Guid format.
                if (new Guid(cachedValue) == requestingUserId)
                {
                    Logger.Debug(x=>x.Message("Determined that the requestor of the cache is the same user which has the lock for the cache. Updating TimetoLive to 2 minutes."));
                    // Writing the same value back restarts the two-minute lifetime, so a user who
                    // keeps asking keeps the lock.
                    CacheServiceClient.Put(cacheKey, cachedValue, TimeSpan.FromMinutes(2));
                    return reasons;
                }

                Logger.Debug(x => x.Message("Determined that the requestor of the cache is not the same user which has the lock for the cache. " + 
                                                        string.Format("the locking user has UserID: [{0}]. The cache will not be updated." ,cachedValue)));

                // A different user holds the entry, so the holder's name goes into the reason. The
                // entry is left as it is, which leaves the holder's remaining time unchanged.
                var lockingUser = UserServiceClient.GetUserInformationById(new Guid(cachedValue));
                reasons.Add(string.Format("Job costing record locked by {0}", lockingUser.UserName));

                return reasons;
            }
        }

        /// <summary>
        /// Produces reasons only when at least one charge line is not deleted; the sale and accrual
        /// checks then look at every charge line, deleted or not. Each reason is added at most
        /// once; for example, one live line with a deleted sale and a live accrual gives just the
        /// accruals reason.
        /// </summary>
        private IList<string> CanDeleteChargeLines(IEntityIdentifier jobCostingHeaderIdentifier)
        {
            var reasons = new List<string>();

            Logger.Debug(x => x.Message(string.Format("Attempting to GetJobCostingHeader for ID [{0}].", jobCostingHeaderIdentifier.Id)));
            var jobCostingHeaderData = m_JobCostingDataProvider.GetJobCostingHeader(jobCostingHeaderIdentifier.Id);

            if (jobCostingHeaderData.ChargeLines.Where(chargeLine => !chargeLine.IsDeleted).Any())
            {
                if (jobCostingHeaderData.ChargeLines.Where(chargeLine => chargeLine.SaleData != null).Where(chargeLine => !chargeLine.SaleData.IsDeleted).Any())
                {
                    reasons.Add("Sales associated with Job Costing Header");
                }
                if (jobCostingHeaderData.ChargeLines.Where(chargeLine => chargeLine.AccrualData != null).Where(chargeLine => !chargeLine.AccrualData.IsDeleted).Any())
                {
                    reasons.Add("Accruals associated with Job Costing Header");
                }
            }

            return reasons;
        }

        /// <summary>
        /// A missing credential is only logged here; the caller turns it into a reason.
        /// </summary>
        private ICredential GetCredentialFromOperationContext(OperationContext context)
        {
            var credential = context.GetCredential(m_DomainEntitiesProvider);

            if (credential == null)
            {
                Logger.Debug("No Credentials found in the request headers.");
            }

            return credential;
        }

        /// <summary>
        /// One static logger for the class, named after the declaring type found through
        /// reflection.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
    }
}
