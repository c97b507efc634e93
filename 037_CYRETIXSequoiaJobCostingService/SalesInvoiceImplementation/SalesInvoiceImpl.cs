using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.ServiceModel;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.DocumentStore;
using CYRETIX.Sequoia.Common.Domain.Entities.Identity;
using CYRETIX.Sequoia.Common.Domain.Entities.Job;
using CYRETIX.Sequoia.Common.Domain.Entities.JobCosting;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.PrintService;
using CYRETIX.Sequoia.Common.Domain.Entities.User;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Common.Domain.Reports;
using CYRETIX.Sequoia.Common.Domain.Validation.OnDemand;
using CYRETIX.Sequoia.Common.Msmq;
using CYRETIX.Sequoia.DataProvider.Contracts;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using CYRETIX.Sequoia.JobCostingService.Model;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.CrmService;
using CYRETIX.Sequoia.Server.Client.JobService;
using CYRETIX.Sequoia.Server.Client.LookupService;
using CYRETIX.Sequoia.Server.Client.ConfigurationService;
using CYRETIX.Sequoia.Server.Client.DocumentStoreService;
using CYRETIX.Sequoia.Server.Client.EntityLinkingService;
using CYRETIX.Sequoia.Server.Client.UserService;
using CYRETIX.Sequoia.Service.Common.Extensions;
using CYRETIX.Sequoia.Service.Contracts.JobCostingService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.PrintClientService.Mappers;
using CYRETIX.Sequoia.Common.Domain.Entities.Crm;
using CYRETIX.Sequoia.Common.Domain.Validation;

namespace CYRETIX.Sequoia.JobCostingService.SalesInvoiceImplementation
{
    /// <summary>
	/// The domain manager for SalesInvoice functionality.
	/// </summary>
    public partial class SalesInvoiceImpl
    {
        /// <summary>
        /// One logger is shared by all instances. In a static field initializer GetCurrentMethod
        /// returns the type initializer, so DeclaringType is this class.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Sales invoice implementation constructor.
        /// </summary>
        /// <param name="domainEntitiesProvider"></param>
        /// <param name="serviceClientFactory"></param>
        /// <param name="lookupService"></param>
        /// <param name="jobCostingDataProvider"></param>
        public SalesInvoiceImpl(IDomainEntitiesProvider domainEntitiesProvider, IServiceClientFactory serviceClientFactory, ISequoiaEntityLookupService lookupService, IJobCostingDataProvider jobCostingDataProvider)
        {
            // All four dependencies are stored without null checks. The service clients below are
            // not injected but are obtained from the factory on first use.
            m_DomainEntitiesProvider = domainEntitiesProvider;
            m_ServiceClientFactory = serviceClientFactory;
            m_LookupService = lookupService;
            m_JobCostingDataProvider = jobCostingDataProvider;
        }

        /// <summary>
        /// Backing fields for the lazily created clients below. They stay null until the matching
        /// property is first read, whereas the readonly fields are set once in the constructor.
        /// </summary>
        private IEntityLinkingServiceClient m_EntityLinkingServiceClient;
        private readonly ISequoiaEntityLookupService m_LookupService;
        private IJobServiceClient m_JobServiceClient;
        private ICrmServiceClient m_CrmServiceClient;
        private readonly IJobCostingDataProvider m_JobCostingDataProvider;
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
        private readonly IServiceClientFactory m_ServiceClientFactory;
        private IJobCostingConfigurationServiceClient m_JobCostingConfigurationServiceClient;
        private IUserServiceClient m_UserServiceClient;
        private IDocumentStoreServiceClient m_DocumentStoreServiceClient;
        
        /// <summary>
        /// Each client property below uses the same pattern. The first read asks the factory for a
        /// client and stores it in the backing field, and later reads return that stored client, so
        /// one instance of this class reuses one client per service.
        /// </summary>
        private IEntityLinkingServiceClient EntityLinkingServiceClient
        {
            get
            {
                return m_EntityLinkingServiceClient ?? (m_EntityLinkingServiceClient = m_ServiceClientFactory.GetServiceClient<IEntityLinkingServiceClient>());
            }
        }

        private IJobServiceClient JobServiceClient
        {
            get
            {
                return m_JobServiceClient ?? (m_JobServiceClient = m_ServiceClientFactory.GetServiceClient<IJobServiceClient>());
            }
        }

        private ICrmServiceClient CrmServiceClient
        {
            get
            {
                return m_CrmServiceClient ?? (m_CrmServiceClient = m_ServiceClientFactory.GetServiceClient<ICrmServiceClient>());
            }
        }

        private IUserServiceClient UserServiceClient
        {
            get
            {
                return m_UserServiceClient ?? (m_UserServiceClient = m_ServiceClientFactory.GetServiceClient<IUserServiceClient>());
            }
        }

        private IDocumentStoreServiceClient DocumentStoreServiceClient
        {
            get
            {
                return m_DocumentStoreServiceClient ?? (m_DocumentStoreServiceClient = m_ServiceClientFactory.GetServiceClient<IDocumentStoreServiceClient>());
            }
        }

        private IJobCostingConfigurationServiceClient JobCostingConfigurationServiceClient
        {
            get
            {
                return m_JobCostingConfigurationServiceClient ?? (m_JobCostingConfigurationServiceClient = m_ServiceClientFactory.GetServiceClient<IJobCostingConfigurationServiceClient>());
            }
        }

        /// <summary>
        /// Constructs the sales invoice for presentation to the requestor. It will be populated from the
        /// afference CRM Job Costing information.
        /// </summary>
        /// <param name="jobCostingHeaderIdentifier"></param>
        /// <returns></returns>
        public ISalesInvoice ConstructSalesInvoice(IEntityIdentifier jobCostingHeaderIdentifier)
        {
            // Create an empty sales invoice object
            var salesInvoice = m_DomainEntitiesProvider.CreateSequoiaEntity<ISalesInvoice>();
            //Load the parent job header
            var jobHeaderParent = GetJobHeaderAssociatedToJobCostingHeader(jobCostingHeaderIdentifier);
            // When the job costing header's parent is not a job, the invoice gets no invoicee,
            // address, account code or terms and goes on with charge lines only.
            if (jobHeaderParent != null)
            {
                PopulateSalesInvoiceFromJobHeader(salesInvoice, jobHeaderParent);
            }
            // Set up the invoiceable charge lines
            salesInvoice.ChargeLines = GetInvoiceableChargeLines(jobCostingHeaderIdentifier);

            //Throw an exception if there are no charge lines
            if (!salesInvoice.ChargeLines.Any())
            {
                // Raised after the charge lines are loaded, so the caller gets a typed fault
                // instead of an invoice with nothing to bill. The defaults and parent link below
                // are not set in that case.
                throw new FaultException<NoChargeLinesAvailableToInvoiceFault>(new NoChargeLinesAvailableToInvoiceFault { ValidationErrors = new List<String>{ "A Sales Invoice cannot be generated when no charges are available to be invoiced" } });
            }

            // Set up extra defaults
            PopulateOtherSalesInvoiceDefaults(salesInvoice);
            // Set up the parents of the sales invoice - used for back linking
            salesInvoice.Parent = jobCostingHeaderIdentifier;

            // The invoice returned here has not been stored; SaveSalesInvoice is what persists it.
            return salesInvoice;
        }

        /// <summary>
        /// Soft deletes a sales invoice. The checks that can throw (a finalised job costing header,
        /// sales already transferred) run before the first write, so a rejected delete changes
        /// nothing. After that the invoice is flagged deleted, its generated documents are removed
        /// and its sales are released.
        /// </summary>
        internal void DeleteSalesInvoice(Guid salesInvoiceId)
        {
            Logger.Debug(fluent => fluent.Message(string.Format("About to delete sales invoice for SalesInvoiceID: [{0}]", salesInvoiceId)));

            Logger.Debug(fluent => fluent.Message(string.Format("About to get sales invoice data for SalesInvoiceID: [{0}]", salesInvoiceId)));
            // Check to see if it is linked to a finalised job costing header before we do anything else
            var salesInvoiceData = m_JobCostingDataProvider.GetSalesInvoiceById(salesInvoiceId);
            // Collected from the data record before conversion, because the document removal below
            // looks documents up by these header ids.
            var jobCostingHeaders = GetDinstinctjobCostingHeaderIds(salesInvoiceData);
           
                // Throws a JobCostingCompleteFault if a linked job costing header is finalised.
                ValidateNotLinkedToFinalisedJobCosting(salesInvoiceData);

            // Get the corresponding domain object
            var salesInvoiceToDelete = salesInvoiceData.ToDomain(m_DomainEntitiesProvider, m_LookupService);

            // Find all the related sales objects
            var salesToDisassociate = GetSalesData(salesInvoiceId);
            
            // Get the userId of the logged on user
            var userId = GetCredentialFromOperationContext(OperationContext.Current).UserId;

            // Runs after GetSalesData, so a transferred sale stops the delete before the invoice
            // is flagged.
            UpdateSalesInvoiceForDeletion(salesInvoiceToDelete, userId);
            
            // Deletes documents named after this invoice's number from the headers collected
            // above, before the sales are released.
            RemoveSalesInvoiceDocuments(salesInvoiceToDelete, jobCostingHeaders);
            
            // The sales found earlier are released even though the invoice row itself is only
            // flagged, not removed.
            UpdateSalesForDeletedInvoice(salesToDisassociate,userId);
        }

        /// <summary>
        /// Returns the job costing headers an invoice draws on. For a consolidated invoice whose
        /// charge lines come from headers A, A and B, the result is [A, B]. For any other invoice
        /// it is the single JobCostingHeaderId. SaveSalesInvoice and DeleteSalesInvoice both pass
        /// the result to the document removal.
        /// </summary>
        internal List<Guid> GetDinstinctjobCostingHeaderIds(ISalesInvoiceData salesInvoiceData)
        {
            Logger.Debug(fluent => fluent.Message(string.Format("About to Get Distinct jobCostingHeaderIds for SalesInvoiceID: [{0}]", salesInvoiceData.SalesInvoiceId)));
            var jobCostingHeaderIds = new List<Guid>();

            // The consolidated flag decides whether header ids come from the charge lines or from
            // the invoice itself. A non-consolidated invoice's charge lines are not read here.
            if (salesInvoiceData.IsConsolidated)
            {
                jobCostingHeaderIds = salesInvoiceData.ChargeLines.Select(x => x.JobCostingHeaderId).Distinct().ToList();
            }
            else
            {
                jobCostingHeaderIds = new List<Guid>();
                // A non-consolidated invoice without a header id yields an empty list, so the
                // document lookup receives no headers.
                if (salesInvoiceData.JobCostingHeaderId.HasValue)
                {
                    jobCostingHeaderIds.Add(salesInvoiceData.JobCostingHeaderId.Value);
                }
            }
            return jobCostingHeaderIds;
        }

        /// <summary>
        /// A read-only check used by DeleteSalesInvoice. It returns normally when no linked header
        /// is finalised, or when a non-consolidated invoice has no header id.
        /// </summary>
        private void ValidateNotLinkedToFinalisedJobCosting(ISalesInvoiceData salesInvoiceData)
        {
            Logger.Debug(fluent => fluent.Message(string.Format("Validating sales invoice data not linked to finalised job costing for SalesInvoiceID: [{0}]", salesInvoiceData.SalesInvoiceId)));

            if (salesInvoiceData.IsConsolidated)
            {
                // If it is a consolidated sales invoice then see if any of the charge lines are from a job costing record which is completed
                var jobCostingHeaderIds = salesInvoiceData.ChargeLines.Select(x => x.JobCostingHeaderId).Distinct().ToList();

                // Any stops at the first finalised header, so the data provider is queried at most
                // once per distinct header.
                if (jobCostingHeaderIds.Any(jobCostingHeaderId => m_JobCostingDataProvider.GetJobCostingHeaderFinalisedStatus(jobCostingHeaderId)))
                {
                    ThrowJobCostingCompleteFault(salesInvoiceData.SalesInvoiceId);
                }
            }
            else
            {
                // Check that the linked job is not complete
                if (salesInvoiceData.JobCostingHeaderId.HasValue)
                {
                    // Loads the full header record only to read its IsFinalised flag.
                    if (m_JobCostingDataProvider.GetJobCostingHeader(salesInvoiceData.JobCostingHeaderId.Value).IsFinalised)
                    {
                        ThrowJobCostingCompleteFault(salesInvoiceData.SalesInvoiceId);
                    }
                }
            }
        }

        /// <summary>
        /// The method never returns normally, so callers need no code after the call.
        /// </summary>
        private static void ThrowJobCostingCompleteFault(Guid salesInvoiceId)
        {
            Logger.Debug(fluent => fluent.Message(string.Format("Cannot delete a Sales Invoice [{0}] linked to a complete Job Costing record for SalesInvoiceID: ", salesInvoiceId)));
            // The fault carries a list of validation messages for the client alongside the fault
            // reason.
            throw new FaultException<JobCostingCompleteFault>(new JobCostingCompleteFault{ValidationErrors = new List<string> {"Job Costing marked as complete, cannot delete Sales Invoice"}}, new FaultReason("Cannot delete a Sales Invoice linked to a complete Job Costing record"));
            
        }

        /// <summary>
        /// Releases the sales of a deleted invoice. It clears the invoice link and charge
        /// description, sets the status GUID that DisassociateSaleRecord also uses, and stamps the
        /// modifier, then writes all sales in one UpdateSales call. Unlike DisassociateSaleRecord,
        /// it leaves the VAT amount as it was.
        /// </summary>
        private void UpdateSalesForDeletedInvoice(IList<ISaleData> sales, Guid userId)
        {
            foreach (var sale in sales)
            {
                sale.SalesInvoiceId = null;
                sale.SaleStatusId = Guid.Parse("BE7CE5B5-D425-4639-BF4D-A57874BA8187");
                sale.SalesInvoiceChargeDescription = null;
                sale.ModifiedOn = DateTime.Now;
                sale.ModifiedBy = userId;
            }

            // Called even when the list is empty.
            m_JobCostingDataProvider.UpdateSales(sales);
        }

        /// <summary>
        /// Marks the invoice deleted by converting it back to a data record and updating that
        /// record, rather than removing the row.
        /// </summary>
        private void UpdateSalesInvoiceForDeletion(ISalesInvoice salesInvoiceToDelete, Guid userId)
        {
            Logger.Debug(fluent => fluent.Message(string.Format("About to soft delete sales invoice for SalesInvoiceId: [{0}]",salesInvoiceToDelete.Id)));
            //Convert to data object
            var salesInvoiceToSave = salesInvoiceToDelete.ToData();

            salesInvoiceToSave.IsDeleted = true;
            salesInvoiceToSave.ModifiedOn = DateTime.Now;
            salesInvoiceToSave.ModifiedBy = userId;
            m_JobCostingDataProvider.UpdateSalesInvoice(salesInvoiceToSave);
        }

        /// <summary>
        /// Loads the sales linked to an invoice and refuses to continue if any has the transferred
        /// status. The fault lists every such sale id joined by commas, for example "id1,id2".
        /// </summary>
        private IList<ISaleData> GetSalesData(Guid salesInvoiceId)
        {
            Logger.Debug(fluent => fluent.Message(string.Format("About to get sales data for SalesInvoiceId: [{0}]",salesInvoiceId)));

            var sales = m_JobCostingDataProvider.GetSalesAssociatedWithSalesInvoice(salesInvoiceId);

            //Don't continue if some sales have already been transferred
            if (sales.Any(x => x.SaleStatusId == Guid.Parse("D963EEC6-3BA2-4584-AAB9-93B63A4D78C1")))
            {
                var salesWithStatusTransferred = from x in sales where x.SaleStatusId == Guid.Parse("D963EEC6-3BA2-4584-AAB9-93B63A4D78C1") select x.SaleId;
                IList<String> validationErrors= new List<string>();
                var salesIds = string.Join(",", salesWithStatusTransferred);
                validationErrors.Add(string.Format("The following sales have already been transferred: {0}", salesIds));

                // The fault reason is fixed text; the per-sale detail travels in ValidationErrors.
                throw new FaultException<SaleAlreadyTransferredFault>(new SaleAlreadyTransferredFault {ValidationErrors = validationErrors}, new FaultReason("SalesInvoice contains sales that have already been transferred to accounting system"));
            }
            return sales;
        }

        /// <summary>
        /// Asks the entity linking service for the header's parent and compares its EntityType with
        /// the interface name "IJobHeader". A parent of any other type yields null, which
        /// ConstructSalesInvoice treats as no job.
        /// </summary>
        private IJobHeader GetJobHeaderAssociatedToJobCostingHeader(IEntityIdentifier jobCostingHeaderIdentifier)
        {
            var jobCostingHeaderParentIdentifier = EntityLinkingServiceClient.GetParentAssociatedToJobCostingHeader(jobCostingHeaderIdentifier);
            //If the job costing header isn't associated with a job header then return null
            if (jobCostingHeaderParentIdentifier.EntityType != typeof(IJobHeader).Name)
            {
                return null;
            }

            Logger.Debug(fluent => fluent.Message(string.Format("About to invoke JobService to Get Job for JobID: [{0}] ", jobCostingHeaderParentIdentifier.Id)));
            // The returned IJobHeader supplies the CustomerAccountId that
            // PopulateSalesInvoiceFromJobHeader reads.
            return JobServiceClient.GetJob(jobCostingHeaderParentIdentifier.Id, m_DomainEntitiesProvider);
        }

        /// <summary>
        /// Chooses the invoicee for a job invoice. If the job customer's CRM job costing defaults
        /// name an invoicee and that account is active, the invoicee's own defaults replace the
        /// customer's. If the named invoicee is inactive, or there is no invoicee or no defaults,
        /// the job customer's account is used. If the chosen account is itself inactive, the
        /// invoice is left without invoicee details.
        /// </summary>
        private void PopulateSalesInvoiceFromJobHeader(ISalesInvoice salesInvoice, IJobHeader jobHeader)
        {
            Logger.Debug(fluent => fluent.Message("Populating SalesInvoice from JobHeader"));

            // Defaults are keyed by CRM account id; null means the customer has none.
            var crmJobCostingDefaultData = m_JobCostingDataProvider.GetCrmJobCostingDefault(jobHeader.CustomerAccountId);
           
            IAccount invoiceeCustomer;
            if ((crmJobCostingDefaultData != null)) {
                if (crmJobCostingDefaultData.InvoiceeId.HasValue)
                {
                    var invoiceeAccount = m_DomainEntitiesProvider.MakeEntityIdentifier<IAccount>(crmJobCostingDefaultData.InvoiceeId.Value);
                    invoiceeCustomer = CrmServiceClient.GetAccount(invoiceeAccount);

                    // Only an active invoicee takes over. Its own defaults are loaded, and these
                    // may be null if that account has none.
                    if (invoiceeCustomer.IsActive)
                    {
                        crmJobCostingDefaultData = m_JobCostingDataProvider.GetCrmJobCostingDefault(crmJobCostingDefaultData.InvoiceeId.Value);
                    }
                    else
                    {
                        // An inactive invoicee falls back to the job customer account.
                        // crmJobCostingDefaultData stays the customer's record, so the customer's
                        // account code and terms are still applied below.
                        var jobCustomerAccount = m_DomainEntitiesProvider.MakeEntityIdentifier<IAccount>(jobHeader.CustomerAccountId);
                        invoiceeCustomer = CrmServiceClient.GetAccount(jobCustomerAccount);
                    }
                }
                else
                {
                    var jobCustomerAccount = m_DomainEntitiesProvider.MakeEntityIdentifier<IAccount>(jobHeader.CustomerAccountId);
                    invoiceeCustomer = CrmServiceClient.GetAccount(jobCustomerAccount);
                }
            }
            else
            {
                var jobCustomerAccount = m_DomainEntitiesProvider.MakeEntityIdentifier<IAccount>(jobHeader.CustomerAccountId);
                invoiceeCustomer = CrmServiceClient.GetAccount(jobCustomerAccount);
            }

             // Returning here skips the account code, terms, invoicee lookup and address. An
             // inactive account therefore leaves those fields empty rather than failing.
             if (!invoiceeCustomer.IsActive)
             {
                 return;
             }

            // Null when the customer has no defaults or the active invoicee has none; the account
            // code and terms then stay unset.
            if (crmJobCostingDefaultData != null)
            {
                PopulateSalesInvoiceFromCrmJobCostingDefaults(salesInvoice, crmJobCostingDefaultData);
            }
            

            // The invoicee lookup is found by putting the account id into a filter string, while
            // the name and address come from the full account.
            salesInvoice.Invoicee = m_LookupService.GetSingleLookup<IAccountLookup>(string.Format("Id = '{0}'", invoiceeCustomer.Id));
            PopulateSalesInvoiceWithInvoiceeDetails(salesInvoice, invoiceeCustomer);
           
        }

        /// <summary>
        /// Copies the account name, the Eori value (into the VAT number field) and one address onto
        /// the invoice. The address marked IsInvoice is preferred; otherwise the primary address is
        /// used, and Single throws unless exactly one address is primary. The country is resolved
        /// through the lookup by the address's ISO code.
        /// </summary>
        private void PopulateSalesInvoiceWithInvoiceeDetails(ISalesInvoice salesInvoice, IAccount invoiceeCustomer)
        {
            salesInvoice.InvoiceeName = invoiceeCustomer.Name;
            salesInvoice.InvoiceeVatNumber = invoiceeCustomer.Eori;

            //Get the invoicing address of this account or if one isn't set then grab the primary address
            var addressToInvoice = invoiceeCustomer.Addresses.FirstOrDefault(x => x.IsInvoice);

            if (addressToInvoice == null)
            {
                addressToInvoice = invoiceeCustomer.Addresses.Single(x => x.IsPrimaryAddress);
            }

            if (invoiceeCustomer.Addresses.Count > 1)
            {
                Logger.Debug(x => x.Message(string.Format("Unable to set specific invoice address as more than one address has been set to 'Invoice' in CRM account: [{0}]. Using primary address instead", invoiceeCustomer.ShortCode)));
            }

            salesInvoice.InvoiceeLine1 = addressToInvoice.Street1;
            salesInvoice.InvoiceeLine2 = addressToInvoice.Street2;
            salesInvoice.InvoiceeLine3 = addressToInvoice.Street3;
            salesInvoice.InvoiceeCity = addressToInvoice.City;
            salesInvoice.InvoiceeState = addressToInvoice.State;
            salesInvoice.InvoiceePostCode = addressToInvoice.PostCode;
            salesInvoice.InvoiceeCountry = m_LookupService.GetSingleLookup<ICountryLookup>(string.Format("IsoCode = '{0}'", addressToInvoice.CountryCode));
        }

        /// <summary>
        /// Sets the account code from the defaults unconditionally. The general terms of payment
        /// are set only when the defaults hold a terms id, the lookup finds it and it has not
        /// expired; otherwise TermsOfPayment keeps whatever it had.
        /// </summary>
        private void PopulateSalesInvoiceFromCrmJobCostingDefaults(ISalesInvoice salesInvoice, IJobCostingCrmJobCostingDefaultData crmJobCostingDefaultData)
        {
            salesInvoice.AccountCode = crmJobCostingDefaultData.AccountCode;

            var jobCostingTermsOfPaymentLookup = crmJobCostingDefaultData.TermsOfPaymentGeneralTermsId.HasValue ? m_LookupService.GetSingleLookup<IJobCostingTermsOfPaymentLookup>(string.Format("Id = '{0}'", crmJobCostingDefaultData.TermsOfPaymentGeneralTermsId.Value)) : null;
           
            if (jobCostingTermsOfPaymentLookup == null)
            {
                return;
            }
            
            // Only use the term if there is no expiry date or the term expiry date is on or after today's date
            if (!jobCostingTermsOfPaymentLookup.ValidTo.HasValue || jobCostingTermsOfPaymentLookup.ValidTo.Value.Date >= DateTime.Now.Date)
            {
                salesInvoice.TermsOfPayment = jobCostingTermsOfPaymentLookup;
            }
        }

        /// <summary>
        /// The data provider decides which charge lines are invoiceable for the header, and each is
        /// converted to a domain charge line.
        /// </summary>
        private IList<IChargeLine> GetInvoiceableChargeLines(IEntityIdentifier jobCostingHeaderIdentifier)
        {
            return m_JobCostingDataProvider.GetChargeLinesAvailableToBeInvoiced(jobCostingHeaderIdentifier.Id)
                .Select(x => x.ToDomain(m_DomainEntitiesProvider, m_LookupService)).ToList();
        }

        /// <summary>
        /// TaxDate is checked against the control configuration's invoicing period when printing.
        /// An invoice whose tax date falls in a later month than that period fails there.
        /// </summary>
        private void PopulateOtherSalesInvoiceDefaults(ISalesInvoice salesInvoice)
        {
            salesInvoice.TaxDate = DateTime.Now;
            salesInvoice.ExchangeRate = 1.000m;
            // The filter uses a placeholder with the currency code passed separately, unlike the
            // pre-formatted filters elsewhere in this class.
            salesInvoice.Currency = m_LookupService.GetSingleLookup<ICurrencyLookup>("Code = '{0}'", "GBP");
        }

        /// <summary>
        /// Builds an unsaved consolidated invoice for one invoicee over a range of sale creation
        /// dates. Invoicee details come straight from the CRM account, without the active check or
        /// invoicee redirection used for job invoices. Charge lines are those the data provider
        /// finds with invoiceable sales for that invoicee and range. An empty result gives an empty
        /// charge line list rather than a fault, and no Parent is set.
        /// </summary>
        internal ISalesInvoice BuildConsolidatedSalesInvoice(IAccountLookup invoiceeAccountLookup, DateTime dateFrom, DateTime dateTo)
        {
            var salesInvoice = m_DomainEntitiesProvider.CreateSequoiaEntity<ISalesInvoice>();
            // This flag makes GetDinstinctjobCostingHeaderIds read header ids from the charge
            // lines when the invoice is later saved or deleted.
            salesInvoice.IsConsolidated = true;
            salesInvoice.SalesCreatedFrom = dateFrom;
            salesInvoice.SalesCreatedTo = dateTo;
            salesInvoice.Invoicee = invoiceeAccountLookup;

            Logger.Debug(x => x.Message("Invoking CRM service to get account for invoicee account with ID: [{0}]", invoiceeAccountLookup.Id));
            var invoiceeAccount = CrmServiceClient.GetAccount(m_DomainEntitiesProvider.MakeEntityIdentifier<IAccount>(invoiceeAccountLookup.Id));

            PopulateSalesInvoiceWithInvoiceeDetails(salesInvoice, invoiceeAccount);
            Logger.Debug(x => x.Message("Invoking data provider to get CRM job costing defaults for invoicee account ID: [{0}]", invoiceeAccount.Id));
            var crmJobCostingDefaultData = m_JobCostingDataProvider.GetCrmJobCostingDefault(invoiceeAccountLookup.Id);
            if (crmJobCostingDefaultData != null)
            {
                PopulateSalesInvoiceFromCrmJobCostingDefaults(salesInvoice, crmJobCostingDefaultData);
            }

            Logger.Debug(x => x.Message("Invoking data provider to get charge lines which have invoiceable sales"));
            var chargeLineData = m_JobCostingDataProvider.GetChargeLinesWithInvoiceableSalesByInvoiceeAndDate(invoiceeAccountLookup.Id, dateFrom, dateTo);
            // A null result from the data provider becomes an empty list, so later code can
            // enumerate ChargeLines.
            salesInvoice.ChargeLines = chargeLineData != null ? chargeLineData.Select(x => x.ToDomain(m_DomainEntitiesProvider, m_LookupService)).ToList() : new List<IChargeLine>();

            // Sets the same tax date, exchange rate and currency that ConstructSalesInvoice uses.
            PopulateOtherSalesInvoiceDefaults(salesInvoice);

            return salesInvoice;
        }

        /// <summary>
        /// Persists the sales invoice, creating a parent link back to the job costing header it is associated with.
        /// </summary>
        /// <param name="salesInvoice"></param>
        /// <returns></returns>
        internal ISalesInvoice SaveSalesInvoice(ISalesInvoice salesInvoice)
        {
            // Entity validation errors and the account code rule are gathered together and
            // reported in one fault, before any data is read or written.
            var validationErrors = Validate(salesInvoice);
            if (validationErrors.Any())
            {
                throw new FaultException<JobCostingSalesInvoiceValidationFault>(new JobCostingSalesInvoiceValidationFault{ValidationErrors = validationErrors}, new FaultReason("Sales Invoice failed validation"));
            }

            // Rejects the save if any charge line's sale has the transferred status. Charge lines
            // with a null sale or null status pass through the null-conditional operators.
            if (salesInvoice.ChargeLines.Any(chargeLine => chargeLine.Sale?.SaleStatus?.Id == new Guid("D963EEC6-3BA2-4584-AAB9-93B63A4D78C1")))
            {
                throw new FaultException<SaleAlreadyTransferredFault>(new SaleAlreadyTransferredFault{ValidationErrors =  new List<string>{"Sale already transferred to accounting system"} }, new FaultReason("Sale already transferred"));
            }
            
            // Convert the domain object to a data object
            var salesInvoiceToSave = salesInvoice.ToData();

            // Read from the converted data record, so the consolidated flag and charge lines used
            // here are the ones that will be saved.
            var jobCostingHeaderIds = GetDinstinctjobCostingHeaderIds(salesInvoiceToSave);
      
            // Get the user id of the person that is performing this transaction
            var credential = GetCredentialFromOperationContext(OperationContext.Current);
            
            // Set the created by details
            if (salesInvoice.Id == Guid.Empty)
            {
                // The creation fields are set only on the branch where the id is Guid.Empty. This
                // is the same test that picks CreateSalesInvoice below, so updates keep the
                // original creator.
                salesInvoiceToSave.CreatedBy = credential.UserId;
                salesInvoiceToSave.CreatedOn = DateTime.Now;
            }

            // The modified fields are stamped on every save, whether the invoice is created or
            // updated.
            salesInvoiceToSave.ModifiedBy = credential.UserId;
            salesInvoiceToSave.ModifiedOn = DateTime.Now;

            // Associate sales with the sale invoice
            if (!salesInvoice.Id.Equals(Guid.Empty))
            {
                // For an invoice already stored, the linked sale rows are reconciled with the
                // charge lines before the invoice itself is updated.
                UpdateSaleRecords(salesInvoice);
            }

            Logger.Debug(x => x.Message(string.Format("About to save Sales Invoice related to Job Costing Header record(s): [{0}]", string.Join(", ",jobCostingHeaderIds))));
            //If this is a new sales invoice them call the data provider to store it
            ISalesInvoiceData dataSalesInvoice;
            if (salesInvoice.Id.Equals(Guid.Empty))
            {
                //Update atatus of sales
                foreach (var sale in salesInvoiceToSave.ChargeLines.Select(x => x.SaleData))
                {
                    // For a new invoice, the sale records on the charge lines get the same status
                    // that AssociateNewSales gives newly linked sales, before CreateSalesInvoice
                    // receives them.
                    sale.SaleStatusId = new Guid("67B30278-927A-4E64-B771-03194D8FAC67");
                }
                dataSalesInvoice = m_JobCostingDataProvider.CreateSalesInvoice(salesInvoiceToSave);
            }
            else // Otherwise perform an update
            {
                m_JobCostingDataProvider.UpdateSalesInvoice(salesInvoiceToSave);
                // The update returns nothing, so the record that was sent is reused to build the
                // result.
                dataSalesInvoice = salesInvoiceToSave;
                
            }

            // Runs on every save, so earlier invoice or credit note documents for this invoice
            // number are removed once it changes.
            RemoveSalesInvoiceDocuments(salesInvoice, jobCostingHeaderIds);

            // Get the full details of the sales invoice
            return dataSalesInvoice.ToDomain(m_DomainEntitiesProvider, m_LookupService);
        }

        /// <summary>
        /// Finds documents stored against the invoice's job costing headers and deletes those named
        /// after this invoice number. For number 000042 those names are "Sales Invoice_000042" or
        /// "Credit Note_000042". A null header list is passed to the document store as null.
        /// </summary>
        private void RemoveSalesInvoiceDocuments(ISalesInvoice salesInvoice, List<Guid> jobCostingHeaderIds)
        {
            Logger.Debug(fluent => fluent.Message(string.Format("About to remove documents related to sales invoive for SalesInvoiceId: [{0}]", salesInvoice.Id)));
            //Get the Job Costing header as an identifier for getting the docs
            IList<IEntityIdentifier> jobCostingHeaderIdentifiersForDocuments = jobCostingHeaderIds?.Select(x =>  m_DomainEntitiesProvider.MakeEntityIdentifier<IJobCostingHeader>(x)).ToList();

            
            // Metadata for all the headers is requested in one call.
            var invoiceDocsMetaData = DocumentStoreServiceClient.GetDocumentMetaData(jobCostingHeaderIdentifiersForDocuments);

            foreach (var metaData in invoiceDocsMetaData)
            {
                // Names are compared exactly, so a renamed document, or one that differs in letter
                // case, is left in place.
                if (metaData.Name == string.Format("Sales Invoice_{0}", salesInvoice.InvoiceNumber) || metaData.Name == string.Format("Credit Note_{0}", salesInvoice.InvoiceNumber))
                {
                    var documentIdentifier = m_DomainEntitiesProvider.MakeEntityIdentifier<IDocumentMetaData>(metaData.Id);
                    DocumentStoreServiceClient.DeleteDocument(documentIdentifier, true, false);
                }
            }
        }

        /// <summary>
        /// Reconciles stored sale rows with the invoice's charge lines. A stored sale no longer on
        /// a charge line is released. One still present gets the invoice id, VAT and description
        /// copied. A charge line sale with no invoice identifier is fetched and linked. All changed
        /// rows go to the data provider in a single UpdateSales call.
        /// </summary>
        private void UpdateSaleRecords(ISalesInvoice salesInvoiceToSave)
        {
            //Get the existing sale records associated with the sales invoice
            List<ISaleData> existingSales = m_JobCostingDataProvider.GetSalesAssociatedWithSalesInvoice(salesInvoiceToSave.Id).ToList();

            //Get the existing sales and put them into a collection
            List<ISale> existingDomainSales = salesInvoiceToSave.ChargeLines.Select(x => x.Sale).ToList();

            // Cycle through the sale records and check that their corresponding entity exists in the sales collection
            // if they don't then remove them from the sales invoice
            foreach(var existingSale in existingSales)
            {
                // Stored and domain sales are matched by sale id.
                var correspondingDomainSale = existingDomainSales.FirstOrDefault(x => x.Id.Equals(existingSale.SaleId));
                if (correspondingDomainSale == null)
                {
                    // Releasing the row here only changes it in memory; it is saved with the rest
                    // in UpdateSales below.
                    DisassociateSaleRecord(existingSale);
                }
                else
                {
                    //Otherwise map the existing sale to the new sale
                    UpdateSaleRecord(existingSale, correspondingDomainSale, salesInvoiceToSave.Id);
                }
            }

            //Now cycle through the sales collection passed in, any null sales invoice ids need to be added
            List<ISale> newSales = existingDomainSales.Where(x => x.SalesInvoiceIdentifier == null).ToList();

            //Associate new sales with this sales invoice
            existingSales.AddRange(AssociateNewSales(newSales,salesInvoiceToSave));
            
            // existingSales now holds the released rows, the updated rows and the newly linked
            // rows together.
            m_JobCostingDataProvider.UpdateSales(existingSales);
        }

        /// <summary>
        /// Loads each new sale's record by id, links it to the invoice, sets the linked status and
        /// copies the description and VAT from the domain sale. The records are returned for the
        /// caller to save.
        /// </summary>
        private IEnumerable<ISaleData> AssociateNewSales(List<ISale> newSales, ISalesInvoice salesInvoice)
        {
            IList<ISaleData> saleDataList = new List<ISaleData>();
            foreach (var domainSale in newSales)
            {
                ISaleData existingSale = m_JobCostingDataProvider.GetSaleRecord(domainSale.Id);
                existingSale.SalesInvoiceId = salesInvoice.Id;
                existingSale.SaleStatusId = new Guid("67B30278-927A-4E64-B771-03194D8FAC67");
                existingSale.SalesInvoiceChargeDescription = domainSale.SalesInvoiceChargeDescription;
                existingSale.VatAmount = domainSale.VatAmount;
                saleDataList.Add(existingSale);
            }
           return saleDataList;
        }

        /// <summary>
        /// Copies the invoice link, VAT and description onto a stored sale that is still on the
        /// invoice. The status moves to the linked status only when it is blank or holds one of the
        /// two other listed statuses; any other status, such as transferred, is kept.
        /// </summary>
        private void UpdateSaleRecord(ISaleData saleRecordToUpdate, ISale saleDomainObject, Guid salesInvoiceId)
        {
            saleRecordToUpdate.SalesInvoiceId = salesInvoiceId;
            saleRecordToUpdate.VatAmount = saleDomainObject.VatAmount;
            saleRecordToUpdate.SalesInvoiceChargeDescription = saleDomainObject.SalesInvoiceChargeDescription;

            // In the event it has a blank sale status add the status, this may occur if a child record is added which then
            // needs to be associated with a sales invoice without the parent being saved first
            if (new[] { Guid.Empty, new Guid("BE7CE5B5-D425-4639-BF4D-A57874BA8187"), new Guid("8862EC83-4A1E-43E7-92F3-88B98E59DA9E") }.Contains(saleRecordToUpdate.SaleStatusId))
            {
                saleRecordToUpdate.SaleStatusId = new Guid("67B30278-927A-4E64-B771-03194D8FAC67");
            }
        }

        /// <summary>
        /// Clears the invoice link, description and VAT and sets the same status that
        /// UpdateSalesForDeletedInvoice uses. Nothing is saved here.
        /// </summary>
        private void DisassociateSaleRecord(ISaleData saleRecordToDisassociate)
        {
            saleRecordToDisassociate.SalesInvoiceChargeDescription = null;
            saleRecordToDisassociate.VatAmount = null;
            saleRecordToDisassociate.SalesInvoiceId = null;
            saleRecordToDisassociate.SaleStatusId = new Guid("BE7CE5B5-D425-4639-BF4D-A57874BA8187");
        }

        /// <summary>
        /// Runs the entity's own commit-level validation up to Error level and keeps only the
        /// messages, then adds the account code rule. An empty list means the invoice may be saved.
        /// </summary>
        private IList<String> Validate(ISalesInvoice objectToValidate)
        {
            IList<string> validationErrors = new List<string>();
            var validationContext = new ValidationContext
                                        {
                                            ValidationLevel = ValidationLevel.Error,
                                            ValidationMode = ValidationMode.UpToSpecifiedLevel,
                                            ValidationType = ValidationType.Commit
                                        };

            var validationErrorList = objectToValidate.Validate(validationContext).ToList();
            
            foreach (var validationError in validationErrorList)
            {
                validationErrors.Add(validationError.ErrorMessage); 
            }

            ValidateCostAccountCode(objectToValidate, validationErrors);

            return validationErrors;
        }

        /// <summary>
        /// Adds an error when the enterprise configuration says sales invoice data is transferred
        /// to the accounting system and the account code is null, empty or only whitespace. With no
        /// configuration, or with that setting off, the rule does not apply.
        /// </summary>
        private void ValidateCostAccountCode(ISalesInvoice salesInvoice, IList<string> validationErrors)
        {
            var jobCostingEnterpriseConfiguration = JobCostingConfigurationServiceClient.GetEnterpriseConfiguration();
            if (jobCostingEnterpriseConfiguration == null)
            {
                return;
            }

            if (jobCostingEnterpriseConfiguration.TransferSalesInvoiceDataToAccountingSystem)
            {
                if (string.IsNullOrEmpty(salesInvoice.AccountCode) || salesInvoice.AccountCode.Trim().Length == 0)
                {
                    validationErrors.Add("JobCosting Sales Invoice Account Code is mandatory");
                }
            }
        }
        
        /// <summary>
        /// The domain wrapper to create the report data and send the clients to the print clients for
        /// printing.
        /// </summary>
        /// <param name="salesInvoice">The sales invoice to print</param>
        /// <param name="suppressPrint">Indicates if, once built, we wish to print the sales invoice</param>
        public void GeneratePrintSalesInvoice(ISalesInvoice salesInvoice, bool suppressPrint)
        {
            // Get the user id and role
            var context = GetCredentialFromOperationContext(OperationContext.Current);

            //Validate the invoice date and value
            var validationErrors = ValidateSalesInvoiceInvoicingPeriod(salesInvoice);

            // The credit note limit is checked only for a negative total, and only when the user's
            // job costing role information and its limit are both present; otherwise no limit
            // applies.
            if (salesInvoice.InvoiceTotal < 0)
            {
                var userId = m_DomainEntitiesProvider.MakeEntityIdentifier<IEntityIdentifier>(context.UserId);
                var jobCostingRoleInfo = UserServiceClient.GetJobCostingRoleInformation(userId);
                if (jobCostingRoleInfo != null)
                {
                    if (jobCostingRoleInfo.CreditNoteLimitAmount != null)
                    {
                        //The limit will be negative so we need to change it to a positive number to compare the numbers, we can
                        //assume that the invoice total will be negative otherwise we wouldn't be checking the limit
                        if (-1 * jobCostingRoleInfo.CreditNoteLimitAmount.Value > salesInvoice.InvoiceTotal)
                        {
                            validationErrors.Add("Cannot generate a credit note. Your limit has been exceeded");
                        }
                    }
                }
            }
            
            // Period and limit errors are reported together in one fault. Its reason says Generate
            // when printing is suppressed and Print otherwise.
            if (validationErrors.Any())
            {
                throw new FaultException<SalesInvoiceValidationFault>(new SalesInvoiceValidationFault{ValidationErrors = validationErrors}, new FaultReason(string.Format("{0} Sales Invoice failed validation",suppressPrint ? "Generate" : "Print")));
            }

            Logger.Debug(x => x.Message("Retrieving the logged on user ID: [{0}]", context.UserId));
            var userInfo = UserServiceClient.GetUserInformationById(context.UserId);
            // A missing user or missing role ends the call after logging an error, without a
            // fault, so nothing is numbered, queued or saved.
            if (userInfo == null)
            {
                Logger.Error(x => x.Message("Unable to retrieve user ID"));
                return;
            }

            Logger.Debug(x => x.Message("About to retrieve role information for user: [{0}]", userInfo.UserName));
            // Picks the first role whose type key is "JC" in any letter case. Its role name and
            // print client name go into the reference data.
            var roleInformation = userInfo.RoleInformation?.FirstOrDefault(x => x.RoleTypeKey.Equals("JC", StringComparison.InvariantCultureIgnoreCase));
            if (roleInformation == null)
            {
                Logger.Error(x => x.Message("Unable to retrieve role"));
                return;
            }

            // Built with the same dependencies as this class. After GetReportData it also reports
            // whether the invoice is a duty/VAT invoice.
            var salesInvoiceReportData = new SalesInvoiceReportDataImpl(m_DomainEntitiesProvider, m_ServiceClientFactory, m_LookupService, m_JobCostingDataProvider);

            //Generate the invoice number, update the sales invoice and persist the invoice number
            bool invoiceNumberUpdated = false;
            // A number is assigned only when the invoice has none, so a reprint keeps its number
            // and does not advance any counter.
            if (string.IsNullOrEmpty(salesInvoice.InvoiceNumber))
            {
                var invoiceNumber = GetNextInvoiceOrCreditNumberToUser(salesInvoice);
                salesInvoice.InvoiceNumber = invoiceNumber;
                // Stored straight away, before the report data is built from the invoice that now
                // carries the number.
                m_JobCostingDataProvider.UpdateSalesInvoiceNumberById(salesInvoice.Id, invoiceNumber);
                invoiceNumberUpdated = true;
            }

            var reportData = salesInvoiceReportData.GetReportData(salesInvoice);

            //Increment the invoice number on the Job Costing Enterprise configuration
            if (invoiceNumberUpdated)
            {
                // Matches the choice in SetNextCreditNoteNumber. A negative total advances the
                // credit note counter only when credit notes have their own sequence; otherwise
                // the sales invoice counter moves. The flag comes from the field set while
                // numbering, earlier in this call.
                if (salesInvoice.InvoiceTotal < 0 && !m_UseNextInvoiceNumberForCreditNote)
                {
                    JobCostingConfigurationServiceClient.IncrementCreditNoteNumber();
                }
                else
                {
                    JobCostingConfigurationServiceClient.IncrementSalesInvoiceNumber();
                }
            }

            // Make the reference data
            var referenceData = m_DomainEntitiesProvider.CreateSequoiaEntity<IReportReferenceData>();
            referenceData.Author = userInfo.UserName;
            referenceData.UserRole = roleInformation.RoleName;
            referenceData.PrintClientName = roleInformation.PrintClientName;
            referenceData.ReportDataSource = reportData;
            referenceData.ReportName = "SalesInvoice";
            referenceData.SuppressPrint = suppressPrint;
            referenceData.SiteId = userInfo.SiteId;

            // The request is queued before the invoice is updated. A queue failure throws and
            // leaves the invoice status and sale statuses unchanged, though a newly assigned
            // number is already stored and its counter already advanced.
            SerialiseAndSendReferenceData(referenceData);

            //Duty/VAT invoices use the duty/VAT terms of payment configured for the invoicee
            if (salesInvoiceReportData.IsDutyVatInvoice)
            {
                // Duty/VAT terms replace the current terms only when the invoicee has defaults
                // with a duty/VAT terms id that the lookup resolves. Unlike the general terms, no
                // expiry date is checked.
                var jobCostingCrmJobCostingDefaults = m_JobCostingDataProvider.GetCrmJobCostingDefault(salesInvoice.Invoicee.Id);
                if (jobCostingCrmJobCostingDefaults != null)
                {
                    if (jobCostingCrmJobCostingDefaults.TermsOfPaymentDutyVatId != null)
                    {
                        var jobCostingTermsOfPaymentLookup = m_LookupService.GetSingleLookup<IJobCostingTermsOfPaymentLookup>(string.Format("Id = '{0}'", jobCostingCrmJobCostingDefaults.TermsOfPaymentDutyVatId));
                        if (jobCostingTermsOfPaymentLookup != null)
                        {
                            //Make the change
                            salesInvoice.TermsOfPayment = jobCostingTermsOfPaymentLookup;
                        }
                    }
                }
            }

            // Finally update the sales invoice object and persist the changes
            if (!salesInvoice.GeneratedOn.HasValue)
            {
                // GeneratedOn keeps the time of the first generation across reprints, while the
                // modified fields are stamped on every call.
                salesInvoice.GeneratedOn = DateTime.Now;
            }
            salesInvoice.ModifiedOn = DateTime.Now;
            salesInvoice.ModifiedBy = context.UserId;

            // The status is chosen by the sign of InvoiceTotal: one status for a negative total,
            // another otherwise.
            salesInvoice.SalesInvoiceStatus = m_LookupService.GetSingleLookup<IJobCostingSalesInvoiceStatusLookup>(string.Format("Id = '{0}'", (salesInvoice.InvoiceTotal < 0 ? Guid.Parse("691C7EE4-6356-447F-84DD-2AFBC2E6BEAB") : Guid.Parse("DD7FAA14-E435-4B87-9851-D3554BF29D37"))));
            salesInvoice.AuthorisedBy = context.UserId;

            // Saves the number, terms, status and audit fields through the same update that
            // SaveSalesInvoice uses.
            m_JobCostingDataProvider.UpdateSalesInvoice(salesInvoice.ToData()); 
           

            var saleIds = salesInvoice.ChargeLines.Select(x => x.Sale.Id).ToList();
            // Every sale on the invoice is then given this status in one call. It is one of the
            // statuses UpdateSaleRecord may replace on a later save.
            m_JobCostingDataProvider.UpdateSalesStatus(saleIds, new Guid("8862EC83-4A1E-43E7-92F3-88B98E59DA9E"));
            

        }

        /// <summary>
        /// Returns an error list rather than throwing, and a missing control configuration is
        /// itself an error. Each date is turned into year times 100 plus month. A tax date in the
        /// month after the current invoicing period gives a larger number and fails, while any day
        /// in the period's month, or earlier, passes.
        /// </summary>
        private IList<string> ValidateSalesInvoiceInvoicingPeriod(ISalesInvoice objectToValidate)
        {
            var validationErrors = new List<string>();

            var ecdata = m_JobCostingDataProvider.GetControlConfiguration();
            if (ecdata == null)
            {
                validationErrors.Add("There is no Job Costing Control configuration information");
                Logger.Debug(x => x.Message("There is no Job Costing Control configuration information"));
                return validationErrors;
            }

            if ((Convert.ToInt32(objectToValidate.TaxDate.ToString("yyyyMM"))) > (Convert.ToInt32(ecdata.CurrentInvoicingPeriod.ToString("yyyyMM"))))
            {
               validationErrors.Add("You can not generate an invoice for a date later than the current invoicing period");
                Logger.Debug(x => x.Message("You can not generate an invoice for a date later than the current invoicing period"));
            }
            return validationErrors;
        }

        /// <summary>
        /// Formats the next number from the enterprise configuration without advancing it;
        /// GeneratePrintSalesInvoice advances it later. With NextSalesInvoiceNumberToUse 42 and
        /// SalesInvoiceNumberLength 6, the "D6" format gives "000042". With no configuration it
        /// returns string.Empty and leaves the flag field unchanged.
        /// </summary>
        private string GetNextInvoiceOrCreditNumberToUser(ISalesInvoice salesInvoice)

        {
            var enterpriseConfig = JobCostingConfigurationServiceClient.GetEnterpriseConfiguration();
            if (enterpriseConfig == null)
            {
                return string.Empty;
            }

            // Stored in a field because GeneratePrintSalesInvoice reads it after the report data
            // is built, to pick which counter to advance.
            m_UseNextInvoiceNumberForCreditNote = enterpriseConfig.UseNextInvoiceNumberForCreditNote;

            //Generate the next sales invoice or credit note number
            return salesInvoice.InvoiceTotal < 0 ? SetNextCreditNoteNumber(enterpriseConfig) : string.Format("{0}", enterpriseConfig.NextSalesInvoiceNumberToUse.ToString("D" + enterpriseConfig.SalesInvoiceNumberLength));
        }

        /// <summary>
        /// Instance state shared between numbering and counter advancing. It holds the value from
        /// the last configuration this instance read.
        /// </summary>
        private bool m_UseNextInvoiceNumberForCreditNote;

        /// <summary>
        /// Credit notes use their own counter and length unless the configuration shares the sales
        /// invoice sequence. In that case the next sales invoice number and its length are used.
        /// </summary>
        private string SetNextCreditNoteNumber(IJobCostingEnterpriseConfiguration enterpriseConfig)
        {
            //If we are configured to use the same number sequence as the sales invoice then, set the number to the sales invoice (if set), or the credit note otherwise
            if (!enterpriseConfig.UseNextInvoiceNumberForCreditNote)
            {
                return string.Format("{0}", enterpriseConfig.NextCreditNoteNumberToUse.ToString("D" + enterpriseConfig.CreditNoteNumberLength));
            }

            return string.Format("{0}", enterpriseConfig.NextSalesInvoiceNumberToUse.ToString("D" + enterpriseConfig.SalesInvoiceNumberLength));
        }

        /// <summary>
        /// Sends the reference data to the report engine queue named in settings, as a
        /// binary-serialised DTO. Serialisation runs before the try block, so its failures are not
        /// logged here. A missing queue name or a queue error is logged and rethrown unchanged.
        /// </summary>
        private static void SerialiseAndSendReferenceData(IReportReferenceData referenceData)
        {
            var serialisedReferenceData = CYRETIX.Common.Utilities.BinarySerializeObject(referenceData.ToDto()); // Requires .ToDto as we are using binary serialization
            try
            {
                //Get the queue name from config
                var reportEngineQueue = Properties.Settings.Default.ReportEngineQueueName;

                // An empty setting throws inside the try, so it is logged like any queue error
                // before reaching the caller.
                if (string.IsNullOrEmpty(reportEngineQueue))
                {
                    throw new InvalidOperationException("No queue name defined");
                }
                Logger.Debug("About to create posting queue");
                var destinationQueue = MessageQueueWrapper<byte[]>.CreatePostingQueue(reportEngineQueue);

                Logger.Debug("About to send serialised rerefernce data in message queue");
                Logger.Debug(x => x.Message(string.Format("Total size of serialized object is {0}", serialisedReferenceData.Length)));

                // The message body is the serialised byte array, and a posting queue is created on
                // each call.
                destinationQueue.Send(serialisedReferenceData);

            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message("An unexpected error occurred {0}",ex.Message));
                throw;
            }
        }

        /// <summary>
        /// Reads the caller's credential from the WCF operation context headers. A missing
        /// credential is logged at debug level and returned as null.
        /// </summary>
        private ICredential GetCredentialFromOperationContext(OperationContext context)
        {
            var credential = context.GetCredential(m_DomainEntitiesProvider);
            if (credential == null)
            {
                Logger.Debug("Credentials could not be found in the request headers.");
            }
            return credential;
        }

        /// <summary>
        /// The domain wrapper to create the report data and send the clients to the print clients for
        /// printing.
        /// </summary>
        /// <param name="consolidatedSalesInvoice">The sales invoice to print</param>
        /// <param name="suppressPrint">Indicates if, once built, we wish to print the sales invoice</param>
        public void GeneratePrintConsolidatedSalesInvoice(ISalesInvoice consolidatedSalesInvoice, bool suppressPrint)
        {
            // Get the user id and role
            var context = GetCredentialFromOperationContext(OperationContext.Current);
            // Runs the same period and credit note limit checks as GeneratePrintSalesInvoice, but
            // nothing below assigns an invoice number or advances a counter.
            var validationErrors = ValidateSalesInvoiceInvoicingPeriod(consolidatedSalesInvoice);
            
            // Validate credit note amount not exceeded as required
            if (consolidatedSalesInvoice.InvoiceTotal < 0)
            {
                var userId = m_DomainEntitiesProvider.MakeEntityIdentifier<IUserInformation>(context.UserId);
                var jobCostingRoleInfo = UserServiceClient.GetJobCostingRoleInformation(userId);
                if (jobCostingRoleInfo != null)
                {
                    if (jobCostingRoleInfo.CreditNoteLimitAmount != null)
                    {
                        //The limit will be negative so we need to change it to a positive number to compare the numbers, we can
                        //assume that the invoice total will be negative otherwise we wouldn't be checking the limit
                        if (-1*jobCostingRoleInfo.CreditNoteLimitAmount.Value > consolidatedSalesInvoice.InvoiceTotal)
                        {
                            validationErrors.Add("Cannot generate a credit note. Your limit has been exceeded");
                        }
                    }
                }
            }

            if (validationErrors.Any())
            {
                throw new FaultException<SalesInvoiceValidationFault>(new SalesInvoiceValidationFault { ValidationErrors = validationErrors }, new FaultReason(string.Format("{0} Sales Invoice failed validation", suppressPrint ? "Generate" : "Print")));
            }

            Logger.Debug(x => x.Message("Retrieving the logged on user ID: [{0}]", context.UserId));
            var userInfo = UserServiceClient.GetUserInformationById(context.UserId);
            if (userInfo == null)
            {
                Logger.Error(x => x.Message("Unable to retrieve user ID"));
                return;
            }

            Logger.Debug(x => x.Message("About to retrieve role information for user: [{0}]", userInfo.UserName));
            var roleInformation = userInfo.RoleInformation?.FirstOrDefault(x => x.RoleTypeKey.Equals("JC", StringComparison.InvariantCultureIgnoreCase));
            if (roleInformation == null)
            {
                Logger.Error(x => x.Message("Unable to retrieve role"));
                return;
            }
            
            // Make the reference data
            var referenceData = m_DomainEntitiesProvider.CreateSequoiaEntity<IReportReferenceData>();
            referenceData.Author = userInfo.UserName;
            referenceData.UserRole = roleInformation.RoleName;
            referenceData.UserId = userInfo.Id;
            referenceData.PrintClientName = roleInformation.PrintClientName;

            //Pass the id of the consolidated sales invoice through to the print client call in order for it to generate the report data
            referenceData.ReportDataSource = m_DomainEntitiesProvider.MakeEntityIdentifier<ISalesInvoice>(consolidatedSalesInvoice.Id);
            // The report name selects the consolidated report. UserId is also set here, which the
            // single invoice path does not set.
            referenceData.ReportName = "ConsolidatedSalesInvoice";
            referenceData.SuppressPrint = suppressPrint;
            referenceData.SiteId = userInfo.SiteId;

            // As in GeneratePrintSalesInvoice, queuing comes before the update, so a queue failure
            // leaves the invoice and its sales unchanged.
            SerialiseAndSendReferenceData(referenceData);

            // Finally update the sales invoice object and persist the changes
            if (!consolidatedSalesInvoice.GeneratedOn.HasValue)
            {
                consolidatedSalesInvoice.GeneratedOn = DateTime.Now;
            }
            consolidatedSalesInvoice.ModifiedOn = DateTime.Now;
            consolidatedSalesInvoice.ModifiedBy = context.UserId;

            consolidatedSalesInvoice.SalesInvoiceStatus = m_LookupService.GetSingleLookup<IJobCostingSalesInvoiceStatusLookup>(string.Format("Id = '{0}'", (consolidatedSalesInvoice.InvoiceTotal < 0 ? Guid.Parse("42FFA41C-4EB6-4273-9C91-6AB800F8064D") : Guid.Parse("42FFA41C-4EB6-4273-9C91-6AB800F8064D"))));
            consolidatedSalesInvoice.AuthorisedBy = context.UserId;

            m_JobCostingDataProvider.UpdateSalesInvoice(consolidatedSalesInvoice.ToData());

            var saleIds = consolidatedSalesInvoice.ChargeLines.Select(x => x.Sale.Id).ToList();
            // Gives all sales on the consolidated invoice the same status the single invoice path
            // uses.
            m_JobCostingDataProvider.UpdateSalesStatus(saleIds, new Guid("8862EC83-4A1E-43E7-92F3-88B98E59DA9E"));
        }
    }
}
