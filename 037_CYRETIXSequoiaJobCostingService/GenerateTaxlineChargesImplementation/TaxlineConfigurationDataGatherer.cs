/*
 * Collects the data needed to build duty and VAT charge lines for jobs linked to CDS declarations.
 * GatherTaxChargeLineConfigurationData reads the enterprise job-costing configuration, checks it,
 * and resolves the supplier and charge codes through the lookup service. It returns null as soon
 * as any required piece is missing. GatherRequiredChargeLineData takes one declaration's tax
 * details and a deferment number, finds the linked job, the GBP currency and the advancement-fee
 * settings, and then fills in the duty and VAT amounts according to which deferment numbers match.
 * Service clients are created on first use through the factory and kept in fields for the life of
 * the instance.
 */
namespace CYRETIX.Sequoia.JobCostingService.GenerateTaxlineChargesImplementation
{
    using System;
    using System.Reflection;
    using CYRETIX.Common.Logging;
    using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
    using CYRETIX.Sequoia.Common.Domain.Entities;
    using CYRETIX.Sequoia.Common.Domain.Entities.Identity;
    using CYRETIX.Sequoia.Common.Domain.Entities.JobCosting;
    using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
    using CYRETIX.Sequoia.Common.Domain.Events;
    using CYRETIX.Sequoia.Common.Domain.Factories;
    using CYRETIX.Sequoia.DataProvider.Contracts;
    using CYRETIX.Sequoia.DataProvider.Contracts.Model;
    using CYRETIX.Sequoia.Server.Client;
    using CYRETIX.Sequoia.Server.Client.ConfigurationService;
    using CYRETIX.Sequoia.Server.Client.DeclarationService;
    using CYRETIX.Sequoia.Server.Client.EntityLinkingService;
    using CYRETIX.Sequoia.Server.Client.JobService;

    /// <summary>
    /// Result of GatherTaxChargeLineConfigurationData, built only after the supplier and both duty
    /// and VAT codes resolved; DefermentAdvancementFeeChargeCode alone may be null.
    /// </summary>
    class TaxChargeLineConfigurationData
    {
        public IJobCostingChargeCodeLookup DutyChargeCode { get; set; }

        public IJobCostingChargeCodeLookup VatChargeCode { get; set; }

        public IJobCostingChargeCodeLookup DefermentAdvancementFeeChargeCode { get; set; }

        public IAccountLookup Supplier { get; set; }

        public string DefermentNumber { get; set; }
    }

    class TaxlineConfigurationDataGatherer
    {
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodInfo.GetCurrentMethod().DeclaringType);

        private readonly IServiceClientFactory m_ServiceClientFactory;
        private readonly ISequoiaEntityLookupService m_LookupService;
	    private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
	    private readonly IJobCostingDataProvider m_DataProvider;
	    private IJobCostingConfigurationServiceClient m_JobCostingConfigurationServiceClient;
        private IDeclarationServiceClient m_DeclarationServiceClient;
        private IEntityLinkingServiceClient m_EntityLinkingServiceClient;
        private IJobServiceClient m_JobServiceClient;

        /// <summary>
        /// First access asks the factory for the client; later accesses return the cached field,
        /// and the other two client properties below work the same way.
        /// </summary>
        private IJobCostingConfigurationServiceClient JobCostingConfigurationServiceClient
        {
            get { return m_JobCostingConfigurationServiceClient ?? (m_JobCostingConfigurationServiceClient = m_ServiceClientFactory.GetServiceClient<IJobCostingConfigurationServiceClient>()); }
        }

        private IDeclarationServiceClient DeclarationServiceClient
        {
            get { return m_DeclarationServiceClient ?? (m_DeclarationServiceClient = m_ServiceClientFactory.GetServiceClient<IDeclarationServiceClient>()); }
        }

        private IEntityLinkingServiceClient EntityLinkingServiceClient
        {
            get { return m_EntityLinkingServiceClient ?? (m_EntityLinkingServiceClient = m_ServiceClientFactory.GetServiceClient<IEntityLinkingServiceClient>()); }
        }

        private IJobServiceClient JobServiceClient
        {
            get
            {
                if (m_JobServiceClient == null)
                {
                    m_JobServiceClient = m_ServiceClientFactory.GetServiceClient<IJobServiceClient>();
                }

                // Unlike the other clients, the credential is assigned on every access, not only
                // when the client is first created, so each use gets a freshly created credential
                // entity.
                m_JobServiceClient.Credential = m_DomainEntitiesProvider.CreateSequoiaEntity<ICredential>(Guid.Empty);
                return m_JobServiceClient;
            }
        }

        private readonly string[] m_MethodOfPaymentsOfInterest = new[] { "A", "D", "F", "G", "N", "P", "Q" };

        public TaxlineConfigurationDataGatherer(IServiceClientFactory serviceClientFactory, ISequoiaEntityLookupService lookupService, IDomainEntitiesProvider domainEntitiesProvider, IJobCostingDataProvider dataProvider)
        {
            m_ServiceClientFactory = serviceClientFactory;
            m_LookupService = lookupService;
		    m_DomainEntitiesProvider = domainEntitiesProvider;
	        m_DataProvider = dataProvider;
        }

        internal TaxChargeLineConfigurationData GatherTaxChargeLineConfigurationData()
        {
            // The configuration is fetched from the service on each call and is not cached.
            var configuration = JobCostingConfigurationServiceClient.GetEnterpriseConfiguration();

            if (!IsConfigurationValidToCreateDutyAndVatChargeLines(configuration))
            { 
                return null;
            }

            // The short code is placed inside single quotes in the filter text, so the lookup
            // matches that exact short code.
            var supplier = m_LookupService.GetSingleLookup<IAccountLookup>(string.Format("ShortCode = '{0}'", configuration.SupplierForCustomsRevenue));
            if (supplier == null)
            {
                Logger.Warn(x => x.Message(string.Format("No Supplier could be found with ShortCode [{0}]. ", configuration.SupplierForCustomsRevenue) + "No Duty or VAT Charge lines will be created"));
                return null;
            }

            // Duty is resolved before VAT; if it fails, no VAT lookup is made, and
            // GetChargeCodeLookup has already logged the warning, so this just returns null.
            var dutyCode = GetChargeCodeLookup(configuration.DutyChargeCode);
            if (dutyCode == null)
            { 
                return null;
            }

            var vatCode = GetChargeCodeLookup(configuration.VatChargeCode);
            if (vatCode == null)
            { 
                return null;
            }

            Logger.Debug(x => x.Message("All required data for creating Charge lines for Duty and VAT have been gathered successfully"));

            // The fee charge code is optional. An empty configured code skips the lookup, and a
            // configured code that finds nothing also yields null here without any warning, unlike
            // duty and VAT.
            var lineConfig = new TaxChargeLineConfigurationData
                                  {
                                      DutyChargeCode = dutyCode,
                                      VatChargeCode = vatCode,
                                      Supplier = supplier,
                                      DefermentNumber = configuration.DefermentNumber,
                                      DefermentAdvancementFeeChargeCode =
                                          !string.IsNullOrEmpty(configuration.DefermentAdvancementChargeCode)
                                              ? m_LookupService.GetSingleLookup<IJobCostingChargeCodeLookup>(
                                                  string.Format(
                                                      "Code = '{0}'",
                                                      configuration.DefermentAdvancementChargeCode))
                                              : null
                                  };

            return lineConfig;
        }

        /// <summary>
        /// Checks run in a fixed order and the first failure logs its own message and returns
        /// false, so each call logs at most one reason; a null or switched-off configuration is
        /// logged only at debug level.
        /// </summary>
        private bool IsConfigurationValidToCreateDutyAndVatChargeLines(IJobCostingEnterpriseConfiguration configuration)
        {
            if (configuration == null || !configuration.CreateDutyVatChargeLines)
            {
                Logger.Debug(x => x.Message("Configuration indicates that Charge Lines for Duty and VAT should not be created"));
                return false;
            }

            if (string.IsNullOrEmpty(configuration.DefermentNumber))
            {
                Logger.Warn(
                    x =>
                    x.Message(
                        "No Deferment Number has been specified in Job Costing Configuration. No Charge Lines will be created"));
                return false;
            }

            if (string.IsNullOrEmpty(configuration.SupplierForCustomsRevenue))
            {
                Logger.Warn(
                    x =>
                    x.Message(
                        "Job Costing configuration is missing a Mandatory Supplier for Customs Revenue for creating Duty and VAT Charge Lines. No Charge Lines will be created"));
                return false;
            }

            // Both codes are required, so an empty value in either one rejects the configuration.
            if (string.IsNullOrEmpty(configuration.DutyChargeCode) || string.IsNullOrEmpty(configuration.VatChargeCode))
            {
                Logger.Warn(
                    x =>
                    x.Message(
                        "Job Costing configuration is missing Mandatory Charge Code information for creating Duty and VAT Charge Lines. No Charge Lines will be created"));
                return false;
            }

            return true;
        }

        /// <summary>
        /// Returns the lookup result unchanged; null after a warning when no charge code matches,
        /// which callers treat as a reason to stop.
        /// </summary>
        private IJobCostingChargeCodeLookup GetChargeCodeLookup(string chargeCode)
        {
            var code = m_LookupService.GetSingleLookup<IJobCostingChargeCodeLookup>(string.Format("Code = '{0}'", chargeCode));
            if (code == null)
            {
                Logger.Warn(x => x.Message(string.Format("No Job Costing Charge Code could be found for Code: [{0}]. " + "No Duty or VAT Charge Lines will be created", chargeCode)));
            }

            return code;
        }

        /// <summary>
        /// Returns null when no job is linked to the declaration or the GBP currency cannot be
        /// found. Otherwise the returned data may still carry unset amounts when neither deferment
        /// matches configuredDefermentNumber.
        /// </summary>
        internal DeclarationDutyAndVatChargeLineData GatherRequiredChargeLineData(IJobCostingCdsTaxDetails cdsTaxDetails, string configuredDefermentNumber)
        {
            var jobHeaderIdentifier = EntityLinkingServiceClient.GetJobLinkedToCdsDeclaration(cdsTaxDetails.DeclarationIdentifier);
            if (jobHeaderIdentifier == null)
            {
                Logger.Debug(x => x.Message(string.Format("No Job Header is linked to CDS Declaration with ID: [{0}]. No Charge Lines will be created", cdsTaxDetails.DeclarationIdentifier.Id)));
                return null;
            }

            // The GBP currency is looked up on every call, so its absence stops charge lines for
            // this declaration only.
            var gbpCurrency = m_LookupService.GetSingleLookup<ICurrencyLookup>("Code = 'GBP'");
            if (gbpCurrency == null)
            {
                Logger.Error(x => x.Message("No Currency found for GBP. Unable to create charge lines"));
                return null;
            }

            // Fee data is fetched through the job service before the amounts are calculated, and
            // the amounts are filled into this same object afterwards.
            var chargeLineData = new DeclarationDutyAndVatChargeLineData
            {
                DutyVatAdvancementFeeData = GetDutyVatAdvancementFeeData(jobHeaderIdentifier),
                GbpCurrency = gbpCurrency,
                CdsDeclarationId = cdsTaxDetails.DeclarationIdentifier.Id,
                RelatedJobHeaderIdentifier = jobHeaderIdentifier
            };

            CalculateDutyAndVatAmounts(chargeLineData, cdsTaxDetails, configuredDefermentNumber);

            return chargeLineData;
        }

        /// <summary>
        /// Loads the CRM job-costing defaults for the job's customer account. When that record
        /// names an invoicee, the invoicee's defaults replace it completely. If the invoicee has no
        /// record, the result is null and an empty DutyVatAdvancementFeeData is returned rather
        /// than the customer's own settings. Example: customer defaults with InvoiceeId 42 and no
        /// record for 42 give an empty fee object.
        /// </summary>
        private DutyVatAdvancementFeeData GetDutyVatAdvancementFeeData(IEntityIdentifier jobHeaderIdentifier)
        {
	        var jobHeader = JobServiceClient.GetJob(jobHeaderIdentifier.Id, m_DomainEntitiesProvider);
	        IJobCostingCrmJobCostingDefaultData crmJobCostingDefault = m_DataProvider.GetCrmJobCostingDefault(jobHeader.CustomerAccountId);

	        if (crmJobCostingDefault != null)
	        {
				if(crmJobCostingDefault.InvoiceeId.HasValue)
				{
					crmJobCostingDefault = m_DataProvider.GetCrmJobCostingDefault(crmJobCostingDefault.InvoiceeId.Value);
				}
	        }

	        if (crmJobCostingDefault == null)
	        {
                return new DutyVatAdvancementFeeData();
	        }

			// Only the advancement-fee flag, minimum charge and rate percentage are carried over
			// from the chosen defaults.
			return new DutyVatAdvancementFeeData
			{
				ChargeDutyVatAdvancementFee = crmJobCostingDefault.ChargeVatAdvancementFee,
				MinimumCharge = crmJobCostingDefault.MinimumCharge,
				PercentageOfRevenue = crmJobCostingDefault.RatePercentage
			};
        }

        /// <summary>
        /// Sets the amounts by comparing the declaration's deferment numbers with the configured
        /// one, using exact string equality. With no first deferment, both amounts are set. With
        /// only a first deferment, both amounts are set only if it matches. With two deferments, a
        /// matching first sets the duty amount and a matching second sets the VAT amount, each on
        /// its own. Amounts that are not set keep whatever value the object already had.
        /// </summary>
        private void CalculateDutyAndVatAmounts(DeclarationDutyAndVatChargeLineData chargeLineData, IJobCostingCdsTaxDetails cdsTaxDetails, string configuredDefermentNumber)
        {
	        var firstDeferment = cdsTaxDetails.FirstDeferment;
	        var secondDeferment = cdsTaxDetails.SecondDeferment;

			if (string.IsNullOrEmpty(firstDeferment))
			{
				// Other charges are folded into the duty amount; for example, TotalDuty 100 and
				// TotalOther 15 give a DutyAmount of 115.
				chargeLineData.DutyAmount = cdsTaxDetails.TotalDuty + cdsTaxDetails.TotalOther;
				chargeLineData.VatAmount = cdsTaxDetails.TotalVat;
				return;
			}

			// A single deferment decides both amounts together, so a non-matching number leaves
			// both unset.
			if (string.IsNullOrEmpty(secondDeferment))
			{
				if (firstDeferment == configuredDefermentNumber)
				{
					chargeLineData.DutyAmount = cdsTaxDetails.TotalDuty + cdsTaxDetails.TotalOther;
					chargeLineData.VatAmount = cdsTaxDetails.TotalVat;
				}
				return;
			}

            // Example: first deferment equals the configured number and second differs, so
            // DutyAmount is TotalDuty plus TotalOther and VatAmount is left unset.
            if (firstDeferment == configuredDefermentNumber)
            {
                chargeLineData.DutyAmount = cdsTaxDetails.TotalDuty + cdsTaxDetails.TotalOther;
                if (secondDeferment == configuredDefermentNumber)
                {
                    chargeLineData.VatAmount = cdsTaxDetails.TotalVat;
                }
                return;
            }

            // Reached only when the first deferment does not match, so only the VAT amount can be
            // set here.
            if (secondDeferment == configuredDefermentNumber)
            {
                chargeLineData.VatAmount = cdsTaxDetails.TotalVat;
            }
        }
    }
}
