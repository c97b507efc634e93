/*
 * Service operations that read and save job costing configuration: the enterprise settings,
 * per-site settings and the list of accounting systems, plus allocation of the next sales invoice
 * and credit note numbers. The three getters follow one pattern: ask `_eps` for a stored object by
 * configuration entity (and by site id where relevant). Only when it returns null do they load the
 * data from `_jobCostingConfigurationData`, wrap it in the domain type and hand it back to `_eps`
 * under the same key. Saves go straight to `_eps`, and the number increments go straight to the
 * data provider.
 */
using System.ServiceModel;
using CYRETIX.Common.Logging;
using CYRETIX.Common.Query;
using CYRETIX.Common.Queries;
using CYRETIX.Common.Security;
using CYRETIX.Common.Services;
using CYRETIX.Common.Transactions;
using CYRETIX.Sequoia.Common.AopPatterns.Aspects;
using CYRETIX.Sequoia.Common.Domain.Entities.JobCosting;
using CYRETIX.Sequoia.Common.Domain.Queries.Configuration;
using CYRETIX.Sequoia.Common.Domain.Services.Eps;
using CYRETIX.Sequoia.Common.Domain.Services.JobCosting;
using CYRETIX.Sequoia.Configuration.DataProviders.Database;
using CYRETIX.Sequoia.Configuration.DataProviders.Domain;
using CYRETIX.Sequoia.Configuration.JobCosting.DataProviders.Domain;
using CYRETIX.Sequoia.Configuration.JobCosting.Model;
using CYRETIX.Sequoia.Service.Common;
using CYRETIX.Sequoia.Service.Common.Exceptions;
using CYRETIX.Sequoia.Service.Contracts;
using CYRETIX.Sequoia.Service.Contracts.Common.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.ConfigurationService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.ConfigurationService.Dto;
using System;
using System.Collections.Generic;
using System.Linq;
using IocContainer = CYRETIX.Sequoia.Service.Common.IocContainer;

namespace CYRETIX.Sequoia.Configuration.JobCosting
{
    public partial class JobCostingConfigurationService : CyretixServiceBase, IJobCostingConfigurationService
    {
        
        /// <summary>
        /// Saves the enterprise configuration.
        /// </summary>
        /// <param name="request">The request.</param>
        /// <returns></returns>
        [TransactionallyScoped]
        public virtual EmptyResponse SaveEnterpriseConfiguration(SaveJobCostingEnterpriseConfigurationRequest request)
        {
            Log.DebugFormat("SaveEnterpriseConfiguration - siteId : {0}", request.JobCostingConfiguration.EnterpriseConfigurationId);

            // Failures here are not caught, so any exception leaves the method as thrown, unlike
            // SaveSiteConfiguration, which translates them into faults.
            JobCostingEnterpriseConfigurationDto updatedData =
               _eps.SaveEnterpriseConfiguration(request.JobCostingConfiguration);
            
            Log.DebugFormat("SaveEnterpriseConfiguration - Query Successful");
           
            // Success is reported only by reaching this line; a save failure never yields an
            // EmptyResponse with IsSucessful false.
            return new EmptyResponse {IsSucessful = true };
        }
        
        /// <summary>
        /// Gets the enterprise configuration
        /// </summary>
        /// <param name="request">The request.</param>
        /// <returns></returns>
        [TransactionallyScoped]
        public virtual JobCostingEnterpriseConfiguration GetEnterpriseConfiguration(GetJobCostingEnterpriseConfigurationRequest request)
        {
            Log.DebugFormat("GetEnterpriseConfiguration");
            // A direct cast: a null result passes through, but a stored object of another type
            // would throw InvalidCastException.
            JobCostingEnterpriseConfiguration _configData =
                (JobCostingEnterpriseConfiguration) _eps.GetConfigurationByChange(ConfigurationEntities.JobCostingEnterpriseConfig);
            // Null means nothing is stored for this entity yet, so the configuration is loaded and
            // registered; later calls get the stored instance.
            if (_configData == null)
            {
                IJobCostingEnterpriseConfigurationData data = _jobCostingConfigurationData.GetEnterpriseConfiguration();
                _configData = new JobCostingEnterpriseConfiguration(data);
                // Registering under the same key used for the lookup above is what lets the next
                // call skip the data provider.
                _eps.AddConfigurationByChange(ConfigurationEntities.JobCostingEnterpriseConfig, _configData);
            }

            return _configData;
        }

        /// <summary>
        /// Saves the site configuration.
        /// </summary>
        /// <param name="request">The request.</param>
        /// <returns></returns>
        [TransactionallyScoped]
        public virtual EmptyResponse SaveSiteConfiguration(SaveJobCostingSiteConfigurationRequest request)
        {
            // Both catch clauses throw a FaultException carrying an empty response, so callers see
            // a fault rather than IsSucessful false.
            try
            {
                Log.DebugFormat("SaveSiteConfiguration - siteId : {0}", request.JobCostingConfiguration.SiteId);

                JobCostingSiteConfigurationDto updatedData =
                    _eps.SaveSiteConfiguration(request.JobCostingConfiguration);

                Log.DebugFormat("SaveSiteConfiguration - Query Successful");
            }
            catch (CustomException custome)
            {
                Log.DebugFormat("SaveSiteConfiguration - Saving Ongoing - {0}", custome.Message);
                // A CustomException already carries its own query status, which becomes the fault
                // detail unchanged.
                throw new FaultException<queryStatus, EmptyResponse>(custome.QueryStatus.Data) { Data = new EmptyResponse() };
            }
            catch (Exception e)
            {
                Log.DebugFormat("SaveSiteConfiguration - Saving Sites - Unsuccessfull - {0}", e.Message);
                // Any other exception is mapped to the fixed site-configuration save error code at
                // error severity, with the original message as detail.
                queryStatus qs = new queryStatus(ErrorCodes.CASS_ERROR__SAVING_SITE_CONFIGURATION_DETAILS_EXCEPTION, queryStatus.errorsev.error);
                qs.detail = e.Message;
                throw new FaultException<queryStatus, EmptyResponse>(qs) { Data = new EmptyResponse() };
            }

            return new EmptyResponse { IsSucessful = true };
        }

        /// <summary>
        /// Gets the site configuration.
        /// </summary>
        /// <param name="request">The request.</param>
        /// <returns></returns>
        [TransactionallyScoped]
        public virtual JobCostingSiteConfiguration GetSiteConfiguration(GetJobCostingSiteConfigurationRequest request)
        {
            Log.DebugFormat("GetSiteConfiguration - siteId : {0}", request.SiteId);
            
            // Keyed by entity and site id, so each site's configuration is looked up and stored
            // separately.
            JobCostingSiteConfiguration _configData =
                (JobCostingSiteConfiguration)_eps.GetConfigurationByChange(ConfigurationEntities.JobCostingSiteConfiguration, request.SiteId);
            if (_configData == null)
            {
                IJobCostingSiteConfigurationData data = _jobCostingConfigurationData.GetSiteConfiguration(request.SiteId);
                _configData = new JobCostingSiteConfiguration(data);
                // The site id is passed again so the stored object lands under the same per-site
                // key read above.
                _eps.AddConfigurationByChange(ConfigurationEntities.JobCostingSiteConfiguration, _configData, request.SiteId);
            }

            return _configData;
        }

        /// <summary>
        /// Gets the accounting systems.
        /// </summary>
        /// <param name="request">The request.</param>
        /// <returns></returns>
        [TransactionallyScoped]
        public virtual IList<JobCostingAccountingSystem> GetAccountingSystems(
            GetJobCostingAccountingSystemsRequest request)
        {
            Log.DebugFormat("GetAccountingSystems");
            List<JobCostingAccountingSystem> _accountingSystems =
                (List<JobCostingAccountingSystem>)_eps.GetConfigurationByChange(ConfigurationEntities.JobCostingAccountingSystems);
            
            // An empty list from the provider is stored as a non-null empty list, so later calls
            // return it as is rather than reloading.
            if (_accountingSystems == null)
            {
                IList <IJobCostingAccountingSystemsData> datas = _jobCostingConfigurationData.GetAccountingSystems();
                // ToList builds a List, matching the cast on the lookup above.
                _accountingSystems = datas.Select(d => new JobCostingAccountingSystem(d)).ToList();
                _eps.AddConfigurationByChange(ConfigurationEntities.JobCostingAccountingSystems, _accountingSystems);
                    
            }
            return _accountingSystems;
        }
        
        /// <summary>
        /// Increments the sales invoice number.
        /// </summary>
        /// <param name="request">The request.</param>
        /// <returns></returns>
        [TransactionallyScoped]
        public virtual string IncrementSalesInvoiceNumber(
            IncrementSalesInvoiceNumberRequest request)
        {
            Log.DebugFormat("IncrementSalesInvoiceNumber");
            // Bypasses `_eps` entirely, so every call reaches the data provider and returns
            // whatever string it produces for the next sales invoice number.
            return _jobCostingConfigurationData.IncrementSalesInvoiceNumber();
        }

        /// <summary>
        /// Increments the credit note number.
        /// </summary>
        /// <param name="request">The request.</param>
        /// <returns></returns>
        [TransactionallyScoped]
        public virtual string IncrementCreditNoteNumber(
            IncrementCreditNoteNumberRequest request)
        {
            Log.DebugFormat("IncrementCreditNoteNumber");
            // Same direct path as IncrementSalesInvoiceNumber, here for the next credit note
            // number.
            return _jobCostingConfigurationData.IncrementCreditNoteNumber();
        }
    }
}
