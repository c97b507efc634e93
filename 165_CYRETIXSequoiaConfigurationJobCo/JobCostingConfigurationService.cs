/*
 * Exposes Job Costing configuration over WCF: it reads and saves the single enterprise-level
 * record and per-site records, lists accounting systems, and advances the sales invoice and credit
 * note counters. Each operation hands its request to the injected data provider and converts the
 * result into DTOs for the response. Save and increment operations require a transaction scope,
 * while reads do not. Because the instance mode is PerCall, every call gets a fresh instance, so
 * the injected fields only live for that call. The static logger is the only state shared across
 * calls.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using CYRETIX.Common;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common.Domain.Entities.JobCosting;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Configuration.DataProviders;
using CYRETIX.Sequoia.Configuration.DataProviders.Domain;
using CYRETIX.Sequoia.Configuration.JobCosting.Model;
using CYRETIX.Sequoia.Service.Common.FaultHandling;
using CYRETIX.Sequoia.Service.Contracts.ConfigurationService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.ConfigurationService.Dto;
using CYRETIX.Sequoia.Service.Contracts.ConfigurationService.Mappers;
using CYRETIX.Sequoia.Service.Contracts.ConfigurationService.ServiceContracts;

namespace CYRETIX.Sequoia.Configuration.JobCosting
{
    /// <summary>
    /// Job Costing Configuration Service
    /// </summary>
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.PerCall)]
    [ServiceBoundaryErrorHandler]
    public class JobCostingConfigurationService : IJobCostingConfigurationService
    {
        #region Class Methods

        /// <summary>
        /// Performs every read and write in this service; the service itself holds no configuration
        /// state between calls.
        /// </summary>
        private readonly IJobCostingConfigurationDataProvider m_DataProvider;

        /// <summary>
        /// Used only by SaveEnterpriseConfiguration, to turn the incoming enterprise DTO into a
        /// domain object before it is saved.
        /// </summary>
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;

        /// <summary>
        /// The logger is static, so all per-call instances share it;
        /// GetCurrentMethod().DeclaringType resolves to this class when the static field is
        /// initialised.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Initializes a new instance of the JobCostingConfigurationService
        /// </summary>
        public JobCostingConfigurationService(IJobCostingConfigurationDataProvider dataProvider, IDomainEntitiesProvider domainEntitiesProvider)
        {
            // No null checks are made here, so a missing dependency only fails when an operation
            // first uses it.
            m_DataProvider = dataProvider;
            m_DomainEntitiesProvider = domainEntitiesProvider;
        }
        #endregion

        #region IJobCostingConfigurationService Members

        /// <summary>
        /// Save the Enterprise level Job Costing Configuration
        /// </summary>
        /// <param name="request">Enterprise Job Costing Configuration Request</param>
        /// <returns>Returns the saved enterprise level Job Costing Configuration</returns>
        [OperationBehavior(TransactionScopeRequired = true)]
        public SaveJobCostingEnterpriseConfigurationResponse SaveEnterpriseConfiguration(SaveJobCostingEnterpriseConfigurationRequest request)
        {
            // Every failure, including a null request member, is logged and rethrown with a bare
            // throw so the original stack trace is kept.
            try
            {
                Logger.Debug(x => x.Message("Processing Request to Save Job Costing Enterprise Configuration for ID[{0}]", request.JobCostingEnterpriseConfiguration.EnterpriseConfigurationId));

                //convert to domain object
                IJobCostingEnterpriseConfiguration enterpriseJobCosting = request.JobCostingEnterpriseConfiguration.ToDomain(m_DomainEntitiesProvider);
                SaveJobCostingEnterpriseConfigurationResponse response = new SaveJobCostingEnterpriseConfigurationResponse();

                // Holds the names of data members that the provider is told to leave untouched
                // when it writes the enterprise record.
                var attributesToSkip = new List<string>();
                // The stored record is read before the save so that its allocation flags can
                // decide which incoming values are allowed through.
                var existingConfiguration = m_DataProvider.GetEnterpriseJobCostingConfiguration();

                // When no record exists yet, the skip list stays empty and every incoming value is
                // written.
                if (existingConfiguration != null)
                {
                    // If the caller turns on next-invoice-number-for-credit-notes and the stored
                    // record has not yet been marked as user-updated, the record is marked and
                    // nothing is skipped. For example, incoming
                    // UseNextInvoiceNumberForCreditNote=true with stored
                    // IsInvoiceNumberForCreditNoteUpdatedByUser=false sets the flag to true and
                    // leaves attributesToSkip empty.
                    if (enterpriseJobCosting.UseNextInvoiceNumberForCreditNote && !existingConfiguration.IsInvoiceNumberForCreditNoteUpdatedByUser)
                    {
                        enterpriseJobCosting.IsInvoiceNumberForCreditNoteUpdatedByUser = true;
                    }
                    else
                    {
                        // In every other case, number sequences that are already allocated keep
                        // their stored allocation flag and next number. For example, stored
                        // SalesInvoiceNumberAllocated=true with CreditNoteNumberAllocated=false
                        // adds only the two sales invoice member names.
                        if (existingConfiguration.SalesInvoiceNumberAllocated)
                        {
                            // The names come from property expressions on the data interface
                            // rather than from literal strings, so they match that interface's
                            // members.
                            attributesToSkip.Add(Utilities.GetMemberName<IEnterpriseJobCostingConfigurationData>(x => x.SalesInvoiceNumberAllocated));
                            attributesToSkip.Add(Utilities.GetMemberName<IEnterpriseJobCostingConfigurationData>(x => x.NextSalesInvoiceNumberToUse));
                        }
                        if (existingConfiguration.CreditNoteNumberAllocated)
                        {
                            attributesToSkip.Add(Utilities.GetMemberName<IEnterpriseJobCostingConfigurationData>(x => x.CreditNoteNumberAllocated));
                            attributesToSkip.Add(Utilities.GetMemberName<IEnterpriseJobCostingConfigurationData>(x => x.NextCreditNoteNumberToUse));
                        }
                    }
                }

                // The response is built from what the provider returns after saving, so skipped
                // members reflect their stored values rather than the request's.
                var data = m_DataProvider.SaveEnterpriseConfiguration(enterpriseJobCosting.ToData(), attributesToSkip).ToDto();
                // The accounting system is taken from the incoming domain object and not from the
                // saved data; a null system stays null in the response.
                data.JobCostingAccountingSystem = enterpriseJobCosting.JobCostingAccountingSystem == null
                        ? null
                        : enterpriseJobCosting.JobCostingAccountingSystem.ToDto();
                
                response.JobCostingEnterpriseConfiguration = data;
                
                return response;
            }
            catch (Exception e)
            {
                // The error is logged here and then rethrown to the caller.
                Logger.Error(x=>x.Message("Exception occurred when trying to save jobcosting enterprise configuration").Exception(e));
                throw;
            }
        }

        /// <summary>
        /// Get the Enterprise level Job Costing Configuration
        /// </summary>
        /// <param name="request">Enterprise Job Costing Configuration Request</param>
        /// <returns>Returns the enterprise level Job Costing Configuration</returns>
        [OperationBehavior(TransactionScopeRequired = false)]
        public GetJobCostingEnterpriseConfigurationResponse GetEnterpriseConfiguration(GetJobCostingEnterpriseConfigurationRequest request)
        {
            //create the response
            GetJobCostingEnterpriseConfigurationResponse response = new GetJobCostingEnterpriseConfigurationResponse();

            // Reads need no transaction; the only inputs are the enterprise record and,
            // optionally, its accounting system.
            Logger.Debug(x => x.Message("Processing request to retrieve Enterprise level Job Costing configuration. Calling Data Provider"));

            //get the data
            var enterpriseJobCostingConfigurationData = m_DataProvider.GetEnterpriseJobCostingConfiguration();

            //if there is no data return an empty response
            if (enterpriseJobCostingConfigurationData == null)
            {
                // When no enterprise record exists, the response is returned with its
                // configuration property never assigned.
                return response;
            }

            //convert to dto
            var enterpriseJobCostingConfiguration = enterpriseJobCostingConfigurationData.ToDto();

            //if we have a data we also want to get accounting system data
            if (enterpriseJobCostingConfigurationData.AccountingSystemId.HasValue)
            {
                // The accounting system is fetched only when the stored record carries an
                // AccountingSystemId; if the lookup by that id returns null, the DTO's accounting
                // system is set to null.
                Logger.Debug(x => x.Message(string.Format("Processing request to retrieve Accounting Systems with ID: [{0}].", enterpriseJobCostingConfigurationData.AccountingSystemId)));

                //get the accounting system
                var accountingSystem =
                    m_DataProvider.GetAccountingSystemsById(enterpriseJobCostingConfigurationData.AccountingSystemId.Value);

                //convert to dto and add to the response
                enterpriseJobCostingConfiguration.JobCostingAccountingSystem = accountingSystem == null
                   ? null
                        : accountingSystem.ToDto();
            }
            // The enterprise DTO is assigned after the optional accounting-system lookup, so a
            // record without an id is returned with that property never set.
            response.JobCostingEnterpriseConfiguration = enterpriseJobCostingConfiguration; 
            return response;
        }

        /// <summary>
        /// Save the Job Costing Site Configuration
        /// </summary>
        /// <param name="request">Save Site Configuration Request</param>
        /// <returns>Returns the saved site Job Costing Configuration</returns>
        [OperationBehavior(TransactionScopeRequired = true)]
        public SaveJobCostingSiteConfigurationResponse SaveSiteConfiguration(SaveJobCostingSiteConfigurationRequest request)
        {
            // Like the enterprise save, failures are logged and rethrown unchanged.
            try
            {
                // Looking up the stored record by the request's SiteId is what decides between
                // adding a new record and updating the existing one.
                var siteConfiguration = m_DataProvider.GetSiteConfiguration(request.JobCostingSiteConfiguration.SiteId);

                var response = new SaveJobCostingSiteConfigurationResponse();


                IJobCostingSiteConfigurationData data = request.JobCostingSiteConfiguration.ToData();

                // check if the site configuration record already exists then update, otherwise add a new record
                if (siteConfiguration == null)
                {
                    // For a new site, the response uses the object that AddSiteConfiguration
                    // returns rather than the request data.
                    var jobCostingSiteConfigurationData = m_DataProvider.AddSiteConfiguration(data);
                    response.JobCostingSiteConfiguration = jobCostingSiteConfigurationData.ToDto();
                }
                else
                {
                    // For an existing site, the request data is written directly; nothing from the
                    // stored record is kept or skipped.
                    m_DataProvider.UpdateSiteConfiguration(data);
                    // The update path echoes the request data back without reading the record
                    // again after writing.
                    response.JobCostingSiteConfiguration = data.ToDto();
                }
                
                return response;
            }
            catch (Exception e)
            {
                Logger.Error(x => x.Message("Exception occurred when trying to save jobcosting site configuration").Exception(e));
                throw;
            }
        }

        /// <summary>
        /// Get the site level Job Costing Configuration
        /// </summary>
        /// <param name="request">Site Configuration Request</param>
        /// <returns>Returns the site level Job Costing Configuration</returns>
        [OperationBehavior(TransactionScopeRequired = false)]
        public GetJobCostingSiteConfigurationResponse GetSiteConfiguration(GetJobCostingSiteConfigurationRequest request)
        {
            Logger.Debug(x => x.Message("Processing request to retrieve Site level Job Costing configuration. Calling Data Provider"));

            // The site is identified by the request's SiteIdentifier.EntityId; an unknown site
            // yields a response whose configuration is null.
            var jobCostingSiteConfigurationData = m_DataProvider.GetSiteConfiguration(request.SiteIdentifier.EntityId);

            return new GetJobCostingSiteConfigurationResponse()
            {
                JobCostingSiteConfiguration = jobCostingSiteConfigurationData == null
                    ? null
                    : jobCostingSiteConfigurationData.ToDto()
            };
        }

        /// <summary>
        /// Get the Accounting Systems
        /// </summary>
        /// <param name="request">Request containg no info</param>
        /// <returns>Returns all the accounting systems</returns>
        [OperationBehavior(TransactionScopeRequired = false)]
        public GetJobCostingAccountingSystemsResponse GetAccountingSystems(GetJobCostingAccountingSystemsRequest request)
        {
            Logger.Debug(x => x.Message("Processing request to retrieve Accounting Sysytem Job Costing configuration. Calling Data Provider"));
                
            // The variable holds the list of accounting systems; if the provider returns null, the
            // response carries null rather than an empty list.
            var jobCostingSiteConfigurationData = m_DataProvider.GetAccountingSystems();

            return new GetJobCostingAccountingSystemsResponse()
            {
                JobCostingAccountingSystems = jobCostingSiteConfigurationData == null
                    ? null
                    : jobCostingSiteConfigurationData.Select(x => x.ToDto()).ToList()
            };
        }

        /// <summary>
        /// Increment sales invoice number
        /// </summary>
        /// <param name="request">Increment Sales Invoice Number Request</param>
        /// <returns>Response containg no info</returns>
        [OperationBehavior(TransactionScopeRequired = true)]
        public IncrementSalesInvoiceNumberResponse IncrementSalesInvoiceNumber(IncrementSalesInvoiceNumberRequest request)
        {
            Logger.Debug(x => x.Message("Processing request to increment sales invoice number. Calling Data Provider"));

            // This runs inside a transaction, and the response carries nothing, so callers must
            // read the enterprise configuration again to see the new number.
            m_DataProvider.IncrementSalesInvoiceNumber();

            return new IncrementSalesInvoiceNumberResponse();
        }

        /// <summary>
        /// Increment credit note number
        /// </summary>
        /// <param name="request">Increment Credit Note Number Request</param>
        /// <returns>Response containg no info</returns>
        [OperationBehavior(TransactionScopeRequired = true)]
        public IncrementCreditNoteNumberResponse IncrementCreditNoteNumber(IncrementCreditNoteNumberRequest request)
        {
            Logger.Debug(x => x.Message("Processing request to increment credit note number. Calling Data Provider"));

            // Mirrors IncrementSalesInvoiceNumber for the credit note counter; the new value is
            // likewise only visible through a later read.
            m_DataProvider.IncrementCreditNoteNumber();

            return new IncrementCreditNoteNumberResponse();
        }
        #endregion
    }
}
