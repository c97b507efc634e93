#region

using System;
using System.Collections.Generic;
using System.Linq;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common.Domain.Entities.Identity;
using CYRETIX.Sequoia.Common.Domain.Entities.JobCosting;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.Query;
using CYRETIX.Sequoia.Common.Domain.Enum;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Server.Client.JobCostingService.ConsolidatedInvoice;
using CYRETIX.Sequoia.Server.Client.JobCostingService.TransferInvoice;
using CYRETIX.Sequoia.Service.Contracts.ConfigurationService.Dto;
using CYRETIX.Sequoia.Service.Contracts.CommonDto.Mappers;
using CYRETIX.Sequoia.Service.Contracts.Events.Dto;
using CYRETIX.Sequoia.Service.Contracts.Events.Mappers;
using CYRETIX.Sequoia.Service.Contracts.JobCostingService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.JobCostingService.Mappers;
using CYRETIX.Sequoia.Service.Contracts.JobCostingService.ServiceContracts;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Mappers;

#endregion

namespace CYRETIX.Sequoia.Server.Client.JobCostingService
{
    /// <summary>
    ///     Job costing client
    /// </summary>
    public class JobCostingServiceClient
        : ServiceClient<IJobCostingService>, IJobCostingServiceClient
    {
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(
            System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        ///     Initializes a new instance of the <see cref="JobCostingServiceClient" />
        /// </summary>
        /// <param name="configurationEndPointName">
        ///     Configuration end point name used to get the correct application settings from the service client configuration file.
        /// </param>
        public JobCostingServiceClient(string configurationEndPointName)
            : base(configurationEndPointName)
        {
            Logger.DebugFormat("Creating a new JobCostingService using endpoint name:[{0}]", configurationEndPointName);
        }

        /// <summary>
        ///     Initializes a new instance of the <see cref="JobCostingServiceClient" />
        /// </summary>
        /// <param name="configurationEndPointName">
        ///     Configuration end point name used to get the correct application settings from the service client configuration
        ///     file.
        /// </param>
        /// <param name="credential">The credential used to perform the service operation.</param>
        public JobCostingServiceClient(string configurationEndPointName, ICredential credential)
            : base(configurationEndPointName, credential)
        {
            Logger.DebugFormat("Creating a new JobCostingService using endpoint name:[{0}]", configurationEndPointName);
        }

        /// <summary>
        ///     Initializes a new instance of the <see cref="JobCostingServiceClient" />
        /// </summary>
        /// <param name="configurationEndPointName">
        ///     Configuration end point name used to get the correct application settings from the service client configuration file.
        /// </param>
        /// <param name="domainEntitiesProvider">
        ///     The registered instance used to create a new domain entity or obtain an instance of a shared entity.
        /// </param>
        public JobCostingServiceClient(string configurationEndPointName, IDomainEntitiesProvider domainEntitiesProvider)
            : base(configurationEndPointName)
        {
            m_DomainEntitiesProvider = domainEntitiesProvider;
            Logger.DebugFormat("Creating a new JobCostingService using endpoint name:[{0}]", configurationEndPointName);
        }

        /// <summary>
        ///     Initializes a new instance of the <see cref="JobCostingServiceClient" />
        /// </summary>
        /// <param name="configurationEndPointName">
        ///     Configuration end point name used to get the correct application settings from the service client configuration
        ///     file.
        /// </param>
        /// <param name="credential">The credential used to perform the service operation.</param>
        /// <param name="domainEntitiesProvider">
        ///     The registered instance used to create a new domain entity or obtain an instance of a shared entity.
        /// </param>
        public JobCostingServiceClient(string configurationEndPointName, ICredential credential,
            IDomainEntitiesProvider domainEntitiesProvider)
            : base(configurationEndPointName, credential)
        {
            m_DomainEntitiesProvider = domainEntitiesProvider;
            Logger.DebugFormat("Creating a new JobCostingService using endpoint name:[{0}]", configurationEndPointName);
        }

        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;

        /// <summary>
        ///Get all charge codes in system
        /// </summary>
        /// <returns>IEnumerable of IChargeCode</returns>
        public IList<IChargeCode> GetChargeCodes()
        {
            using (var proxy = GetDisposableProxy())
            {
                var responseDto = proxy.Channel.GetChargeCodes(new GetChargeCodesRequest());

                return responseDto?.ChargeCodes?.Select(x => ChargeCodeDtoMapper.ToDomain(x, m_DomainEntitiesProvider)).ToList() ?? new List<IChargeCode>();
            }
        }



        /// <summary>
        /// Gets a charge code
        /// </summary>
        /// <param name="chargeCodeIdentifier">The charge code identifier</param>
        /// <returns>A IChargeCode</returns>
        public IChargeCode GetChargeCode(IEntityIdentifier chargeCodeIdentifier)
        {
            using (var proxy = GetDisposableProxy())
            {
                var responseDto = proxy.Channel.GetChargeCode(new GetChargeCodeRequest
                {
                    ChargeCodeIdentifier = EntityIdentifierDtoMapper.ToDto(chargeCodeIdentifier),
                });

                return ChargeCodeDtoMapper.ToDomain(responseDto?.ChargeCode, m_DomainEntitiesProvider);
            }
        }

        /// <summary>
        /// Updates a charge code
        /// </summary>
        /// <param name="chargeCode">The charge code</param>
        public void UpdateChargeCode(IChargeCode chargeCode)
        {
            using (var proxy = GetDisposableProxy())
            {
                proxy.Channel.UpdateChargeCode(new UpdateChargeCodeRequest
                {
                    ChargeCode = ChargeCodeDtoMapper.ToDto(chargeCode),
                });
            }
        }

        /// <summary>
        /// Adds a charge code
        /// </summary>
        /// <param name="chargeCode">The charge codes</param>
        /// <returns>A IChargeCode</returns>
        public IChargeCode AddChargeCode(IChargeCode chargeCode)
        {
            using (var proxy = GetDisposableProxy())
            {
                var responseDto = proxy.Channel.AddChargeCode(new AddChargeCodeRequest
                {
                    ChargeCode = ChargeCodeDtoMapper.ToDto(chargeCode),
                });

                return ChargeCodeDtoMapper.ToDomain(responseDto?.ChargeCode, m_DomainEntitiesProvider);
            }
        }

        /// <summary>
        ///Get all exchange rates in system
        /// </summary>
        /// <returns>IEnumerable of IExchangeRate</returns>
        public IList<IExchangeRate> GetExchangeRates()
        {
            using (var proxy = GetDisposableProxy())
            {
                var responseDto = proxy.Channel.GetExchangeRates(new GetExchangeRatesRequest());

                return responseDto?.ExchangeRates?.Select(x => ExchangeRateDtoMapper.ToDomain(x, m_DomainEntitiesProvider)).ToList() ?? new List<IExchangeRate>();
            }
        }



        /// <summary>
        /// Gets a exchange rate
        /// </summary>
        /// <param name="exchangeRateIdentifier">The exchange rate identifier</param>
        /// <returns>A IExchangeRate</returns>
        public IExchangeRate GetExchangeRate(IEntityIdentifier exchangeRateIdentifier)
        {
            using (var proxy = GetDisposableProxy())
            {
                var responseDto = proxy.Channel.GetExchangeRate(new GetExchangeRateRequest
                {
                    ExchangeRateIdentifier = EntityIdentifierDtoMapper.ToDto(exchangeRateIdentifier),
                });

                return ExchangeRateDtoMapper.ToDomain(responseDto?.ExchangeRate, m_DomainEntitiesProvider);
            }
        }

        /// <summary>
        /// Updates a exchange rate
        /// </summary>
        /// <param name="exchangeRate">The exchange rate</param>
        public void UpdateExchangeRate(IExchangeRate exchangeRate)
        {
            using (var proxy = GetDisposableProxy())
            {
                proxy.Channel.UpdateExchangeRate(new UpdateExchangeRateRequest
                {
                    ExchangeRate = ExchangeRateDtoMapper.ToDto(exchangeRate),
                });
            }
        }

        /// <summary>
        /// Adds a exchange rate
        /// </summary>
        /// <param name="exchangeRate">The exchange rates</param>
        /// <returns>A IExchangeRate</returns>
        public IExchangeRate AddExchangeRate(IExchangeRate exchangeRate)
        {
            using (var proxy = GetDisposableProxy())
            {
                var responseDto = proxy.Channel.AddExchangeRate(new AddExchangeRateRequest
                {
                    ExchangeRate = ExchangeRateDtoMapper.ToDto(exchangeRate),
                });

                return ExchangeRateDtoMapper.ToDomain(responseDto?.ExchangeRate, m_DomainEntitiesProvider);
            }
        }

        /// <summary>
        ///Get all terms of payments in system
        /// </summary>
        /// <returns>IEnumerable of ITermsOfPayment</returns>
        public IList<ITermsOfPayment> GetAllTermsOfPayment()
        {
            using (var proxy = GetDisposableProxy())
            {
                var responseDto = proxy.Channel.GetAllTermsOfPayment(new GetAllTermsOfPaymentRequest());

                return responseDto?.PaymentTerms?.Select(x => TermsOfPaymentMapper.ToDomain(x, m_DomainEntitiesProvider)).ToList() ?? new List<ITermsOfPayment>();
            }
        }



        /// <summary>
        /// Gets a terms of payment
        /// </summary>
        /// <param name="paymentTermIdentifier">The terms of payment identifier</param>
        /// <returns>A ITermsOfPayment</returns>
        public ITermsOfPayment GetTermsOfPayment(IEntityIdentifier paymentTermIdentifier)
        {
            using (var proxy = GetDisposableProxy())
            {
                var responseDto = proxy.Channel.GetTermsOfPayment(new GetTermsOfPaymentRequest
                {
                    PaymentTermIdentifier = EntityIdentifierDtoMapper.ToDto(paymentTermIdentifier),
                });

                return TermsOfPaymentMapper.ToDomain(responseDto?.PaymentTerm, m_DomainEntitiesProvider);
            }
        }

        /// <summary>
        /// Updates a terms of payment
        /// </summary>
        /// <param name="termsOfPayment">The terms of payment</param>
        public void UpdateTermsOfPayment(ITermsOfPayment termsOfPayment)
        {
            using (var proxy = GetDisposableProxy())
            {
                proxy.Channel.UpdateTermsOfPayment(new UpdateTermsOfPaymentRequest
                {
                    PaymentTerm = TermsOfPaymentMapper.ToDto(termsOfPayment),
                });
            }
        }

        /// <summary>
        /// Adds a terms of payment
        /// </summary>
        /// <param name="termsOfPayment">The terms of payments</param>
        /// <returns>A ITermsOfPayment</returns>
        public ITermsOfPayment AddTermsOfPayment(ITermsOfPayment termsOfPayment)
        {
            using (var proxy = GetDisposableProxy())
            {
                var responseDto = proxy.Channel.AddTermsOfPayment(new AddTermsOfPaymentRequest
                {
                    PaymentTerm = TermsOfPaymentMapper.ToDto(termsOfPayment),
                });

                return TermsOfPaymentMapper.ToDomain(responseDto?.PaymentTerm, m_DomainEntitiesProvider);
            }
        }

        /// <summary>
        ///Get all vat codes in system
        /// </summary>
        /// <returns>IEnumerable of IVatCode</returns>
        public IList<IVatCode> GetVatCodes()
        {
            using (var proxy = GetDisposableProxy())
            {
                var responseDto = proxy.Channel.GetVatCodes(new GetVatCodesRequest());

                return responseDto?.VatCodes?.Select(x => VatCodeDtoMapper.ToDomain(x, m_DomainEntitiesProvider)).ToList() ?? new List<IVatCode>();
            }
        }



        /// <summary>
        /// Gets a vat code
        /// </summary>
        /// <param name="vatCodeIdentifier">The vat code identifier</param>
        /// <returns>A IVatCode</returns>
        public IVatCode GetVatCode(IEntityIdentifier vatCodeIdentifier)
        {
            using (var proxy = GetDisposableProxy())
            {
                var responseDto = proxy.Channel.GetVatCode(new GetVatCodeRequest
                {
                    VatCodeIdentifier = EntityIdentifierDtoMapper.ToDto(vatCodeIdentifier),
                });

                return VatCodeDtoMapper.ToDomain(responseDto?.VatCode, m_DomainEntitiesProvider);
            }
        }

        /// <summary>
        /// Updates a vat code
        /// </summary>
        /// <param name="vatCode">The vat code</param>
        public void UpdateVatCode(IVatCode vatCode)
        {
            using (var proxy = GetDisposableProxy())
            {
                proxy.Channel.UpdateVatCode(new UpdateVatCodeRequest
                {
                    VatCode = VatCodeDtoMapper.ToDto(vatCode),
                });
            }
        }

        /// <summary>
        /// Adds a vat code
        /// </summary>
        /// <param name="vatCode">The vat codes</param>
        /// <returns>A IVatCode</returns>
        public IVatCode AddVatCode(IVatCode vatCode)
        {
            using (var proxy = GetDisposableProxy())
            {
                var responseDto = proxy.Channel.AddVatCode(new AddVatCodeRequest
                {
                    VatCode = VatCodeDtoMapper.ToDto(vatCode),
                });

                return VatCodeDtoMapper.ToDomain(responseDto?.VatCode, m_DomainEntitiesProvider);
            }
        }

        /// <summary>
        /// Gets a Crm job costing default 
        /// </summary>
        /// <param name="accountIdentifier">The account identifier</param>
        /// <returns>A ICrmJobCostingDefault</returns>
        public ICrmJobCostingDefault GetCrmJobCostingDefault(IEntityIdentifier accountIdentifier)
        {
            using (var proxy = GetDisposableProxy())
            {
                var responseDto = proxy.Channel.GetCrmJobCostingDefault(new GetCrmJobCostingDefaultRequest
                {
                    AccountIdentifier = EntityIdentifierDtoMapper.ToDto(accountIdentifier),
                });

                return CrmJobCostingDefaultDtoMapper.ToDomain(responseDto?.CrmJobCostingDefault, m_DomainEntitiesProvider);
            }
        }

        /// <summary>
        /// Saves a Crm job costing default 
        /// </summary>
        /// <param name="crmJobCostingDefault">The crm job costing default</param>
        /// <returns>A ICrmJobCostingDefault</returns>
        public ICrmJobCostingDefault SaveCrmJobCostingDefault(ICrmJobCostingDefault crmJobCostingDefault)
        {
            using (var proxy = GetDisposableProxy())
            {
                var responseDto = proxy.Channel.SaveCrmJobCostingDefault(new SaveCrmJobCostingDefaultRequest
                {
                    CrmJobCostingDefault = CrmJobCostingDefaultDtoMapper.ToDto(crmJobCostingDefault),
                });

                return CrmJobCostingDefaultDtoMapper.ToDomain(responseDto?.CrmJobCostingDefault, m_DomainEntitiesProvider);
            }
        }

        /// <summary>
        /// Gets a Job Costing Header
        /// </summary>
        /// <param name="parent">The relatable identifier to the parent (CaseIdentifier, MovementProceduresIdentifier,RegularJobIdentifier)</param>
        /// <returns>A IJobCostingHeader</returns>
        public IJobCostingHeader GetJobCostingHeader(IEntityIdentifier parent)
        {
            using (var proxy = GetDisposableProxy())
            {
                var responseDto = proxy.Channel.GetJobCostingHeader(new GetJobCostingHeaderRequest
                {
                    ParentIdentifier = EntityIdentifierDtoMapper.ToDto(parent)
                }).JobCostingHeader;

                return responseDto == null ? null : JobCostingHeaderDtoMapper.ToDomain(responseDto, m_DomainEntitiesProvider);
            }
        }

        /// <summary>
        /// Saves a job costing header
        /// </summary>
        /// <param name="jobCostingHeader">The job costing header</param>
        /// <returns>A IJobCostingHeader</returns>
        public IJobCostingHeader SaveJobCostingHeader(IJobCostingHeader jobCostingHeader)
        {
            using (var proxy = GetDisposableProxy())
            {
                var responseDto = proxy.Channel.SaveJobCostingHeader(new SaveJobCostingHeaderRequest
                {
                    JobCostingHeader = JobCostingHeaderDtoMapper.ToDto(jobCostingHeader),
                }).JobCostingHeader;
                return responseDto == null ? null : JobCostingHeaderDtoMapper.ToDomain(responseDto, m_DomainEntitiesProvider);
            }
        }

        /// <summary>
        /// Gets a Job costing enterprise configuration
        /// </summary>
        /// <returns>A IJobCostingEnterpriseConfiguration</returns>
        public IJobCostingEnterpriseConfiguration GetEnterpriseConfiguration()
        {
            using (var proxy = GetDisposableProxy())
            {
                var jobCostingEnterpriseConfigurationDto = proxy.Channel.GetEnterpriseConfiguration(new GetJobCostingEnterpriseConfigurationRequest()).JobCostingEnterpriseConfiguration;

                return jobCostingEnterpriseConfigurationDto == null ? null : JobCostingEnterpriseConfigurationDtoMapper.ToDomain(jobCostingEnterpriseConfigurationDto, m_DomainEntitiesProvider);
            }
        }

        /// <summary>
        /// Gets a default exchange rate for a currency
        /// </summary>
        /// <param name="currency">The currency identifier</param>
        /// <returns>A IExchangeRate</returns>
        public IExchangeRate GetDefaultExchangeRateForCurrency(ICurrencyLookup currency)
        {
            using (var proxy = GetDisposableProxy())
            {
                var responseDto = proxy.Channel.GetDefaultExchangeRateForCurrency(new GetDefaultExchangeRateForCurrencyRequest
                {
                    Currency = CurrencyLookupDtoMapper.ToDto(currency),
                }).ExchangeRate;

                return responseDto == null ? null : ExchangeRateDtoMapper.ToDomain(responseDto, m_DomainEntitiesProvider);
            }
        }

        /// <summary>
        /// Gets a JobCosting cache allocation
        /// </summary>
        /// <param name="jobCostingRelatedIdentifier">The identifier</param>        
        /// <returns>A IJobCostingCacheAllocation</returns>
        public IJobCostingCacheAllocation AllocateJobCostingCacheKey(IEntityIdentifier jobCostingRelatedIdentifier)
        {
            using (var proxy = GetDisposableProxy())
            {
                var responseDto = proxy.Channel.AllocateJobCostingCacheKey(new AllocateJobCostingCacheKeyRequest
                {
                    JobCostingRelatedIdentifier = EntityIdentifierDtoMapper.ToDto(jobCostingRelatedIdentifier)
                }).JobCostingCacheAllocation;

                return responseDto == null ? null : JobCostingCacheAllocationDtoMapper.ToDomain(responseDto, m_DomainEntitiesProvider);
            }
        }

        /// <summary>
        /// Expire job costing cache
        /// </summary>
        /// <param name="jobCostingRelatedIdentifier"> The identifier</param>
        public void ExpireJobCostingCache(IEntityIdentifier jobCostingRelatedIdentifier)
        {
            using (var proxy = GetDisposableProxy())
            {
                proxy.Channel.ExpireJobCostingCache(new ExpireJobCostingCacheRequest
                {
                    JobCostingRelatedIdentifier = EntityIdentifierDtoMapper.ToDto(jobCostingRelatedIdentifier)
                });
            }
        }

        /// <summary>
        /// Gets a cost lines for a job costing header
        /// </summary>
        /// <param name="jobCostingHeaderIdentifier">The identifier</param>
        /// <returns>IList</returns>
        public IList<IChargeLine> GetChargeLines(IEntityIdentifier jobCostingHeaderIdentifier)
        {
            using (var proxy = GetDisposableProxy())
            {
                var responseDto = proxy.Channel.GetChargeLines(new GetChargeLinesRequest
                {
                    JobCostingHeaderIdentifier = EntityIdentifierDtoMapper.ToDto(jobCostingHeaderIdentifier)
                }).ChargeLines;

                return responseDto?.Select(x => ChargeLineDtoMapper.ToDomain(x, m_DomainEntitiesProvider)).ToList();
            }
        }

        /// <summary>
        /// Saves a sales invoice
        /// </summary>
        /// <param name="salesInvoice">The sales invoice</param>
        /// <returns>ISalesInvoice</returns>
        public ISalesInvoice SaveSalesInvoice(ISalesInvoice salesInvoice)
        {
            using (var proxy = GetDisposableProxy())
            {
                var responseDto = proxy.Channel.SaveSalesInvoice(new SaveSalesInvoiceRequest
                {
                    SalesInvoice = SalesInvoiceDtoMapper.ToDto(salesInvoice)
                }).SavedSalesInvoice;

                return responseDto == null ? null : SalesInvoiceDtoMapper.ToDomain(responseDto, m_DomainEntitiesProvider);
            }
        }

        /// <summary>
        /// Creates a sales invoice
        /// </summary>
        /// <param name="jobCostingHeaderIdentifier">The job costing header identifier to create the invoice for</param>
        /// <returns>ISalesInvoice</returns>
        public ISalesInvoice CreateSalesInvoice(IEntityIdentifier jobCostingHeaderIdentifier)
        {
            using (var proxy = GetDisposableProxy())
            {
                var responseDto = proxy.Channel.CreateSalesInvoice(new CreateSalesInvoiceRequest
                {
                    JobCostingHeaderIdentifier = EntityIdentifierDtoMapper.ToDto(jobCostingHeaderIdentifier)
                }).SalesInvoice;
                return responseDto == null ? null : SalesInvoiceDtoMapper.ToDomain(responseDto, m_DomainEntitiesProvider);
            }
        }

        /// <summary>
        /// Print a sales invoice
        /// </summary>
        /// <param name="salesInvoice">The sales invoice</param>
        public void PrintSalesInvoice(ISalesInvoice salesInvoice)
        {
            using (var proxy = GetDisposableProxy())
            {
                proxy.Channel.PrintSalesInvoice(new PrintSalesInvoiceRequest
                {
                    SalesInvoice = SalesInvoiceDtoMapper.ToDto(salesInvoice)
                });
            }
        }

        /// <summary>
        /// Generates the sales invoice in BGS
        /// </summary>
        /// <param name="salesInvoice">The sales invoice</param>
        public void GenerateSalesInvoice(ISalesInvoice salesInvoice)
        {
            using (var proxy = GetDisposableProxy())
            {
                proxy.Channel.GenerateSalesInvoice(new GenerateSalesInvoiceRequest
                {
                    SalesInvoice = SalesInvoiceDtoMapper.ToDto(salesInvoice)
                });
            }
        }

        /// <summary>
        /// Updates the sales status 
        /// </summary>        
        /// <param name="salesIdentifiers">The sales identifiers</param>
        /// <param name="saleStatus">The sale status to update</param>
        public void UpdateSalesStatus(IList<IEntityIdentifier> salesIdentifiers, ISaleStatusLookup saleStatus)
        {
            using (var proxy = GetDisposableProxy())
            {
                proxy.Channel.UpdateSalesStatus(new UpdateSalesStatusRequest
                {
                    SalesIdentifiers = salesIdentifiers.Select(x => EntityIdentifierDtoMapper.ToDto(x)).ToList(),
                    SaleStatus = SaleStatusLookupDtoMapper.ToDto(saleStatus)
                });
            }
        }

        /// <summary>
        /// Creates a purchase invoice
        /// </summary>
        /// <param name="purchaseInvoice">The purchase invoice domain object to create</param>
        /// <returns>IPurchaseInvoice</returns>
        public IPurchaseInvoice CreatePurchaseInvoice(IPurchaseInvoice purchaseInvoice)
        {
            using (var proxy = GetDisposableProxy())
            {
                var responseDto = proxy.Channel.CreatePurchaseInvoice(new CreatePurchaseInvoiceRequest
                {
                    PurchaseInvoice = PurchaseInvoiceDtoMapper.ToDto(purchaseInvoice)
                }).PurchaseInvoice;
                return responseDto == null ? null : PurchaseInvoiceDtoMapper.ToDomain(responseDto, m_DomainEntitiesProvider);
            }
        }

        /// <summary>
        /// Gets a job costing site configuration
        /// </summary>
        /// <param name="siteIdentifier">The site identifier</param>
        /// <returns>A IJobCostingSiteConfiguration</returns>
        public IJobCostingSiteConfiguration GetSiteConfiguration(IEntityIdentifier siteIdentifier)
        {
            using (var proxy = GetDisposableProxy())
            {
                var responseDto = proxy.Channel.GetSiteConfiguration(new GetJobCostingSiteConfigurationRequest
                {
                    SiteIdentifier = EntityIdentifierDtoMapper.ToDto(siteIdentifier)
                }).JobCostingSiteConfiguration;

                return responseDto == null ? null : JobCostingSiteConfigurationDtoMapper.ToDomain(responseDto, m_DomainEntitiesProvider);
            }
        }

        /// <summary>
        /// Gets a purchase invoice
        /// </summary>
        /// <param name="purchaseInvoiceIdentifier">The purchase invoice identifier</param>
        /// <returns>A IPurchaseInvoice</returns>
        public IPurchaseInvoice GetPurchaseInvoice(IEntityIdentifier purchaseInvoiceIdentifier)
        {
            using (var proxy = GetDisposableProxy())
            {
                var responseDto = proxy.Channel.GetPurchaseInvoice(new GetPurchaseInvoiceRequest
                {
                    PurchaseInvoiceIdentifier = EntityIdentifierDtoMapper.ToDto(purchaseInvoiceIdentifier)
                }).PurchaseInvoice;

                return responseDto == null ? null : PurchaseInvoiceDtoMapper.ToDomain(responseDto, m_DomainEntitiesProvider);
            }
        }

        /// <summary>
        /// Saves a purchase invoice
        /// </summary>
        /// <param name="purchaseInvoice">The purchase invoice</param>
        /// <returns>A IPurchaseInvoice</returns>
        public IPurchaseInvoice SavePurchaseInvoice(IPurchaseInvoice purchaseInvoice)
        {
            using (var proxy = GetDisposableProxy())
            {
                var responseDto = proxy.Channel.SavePurchaseInvoice(new SavePurchaseInvoiceRequest
                {
                    PurchaseInvoice = PurchaseInvoiceDtoMapper.ToDto(purchaseInvoice)
                }).PurchaseInvoice;

                return PurchaseInvoiceDtoMapper.ToDomain(responseDto, m_DomainEntitiesProvider);
            }
        }

        /// <summary>
        /// Gets the validation messages for the delete
        /// </summary>
        /// <param name="purchaseInvoiceIdentifier">The purchase invoice identifier</param>
        /// <returns>IList</returns>
        public IList<string> CanDeletePurchaseInvoice(IEntityIdentifier purchaseInvoiceIdentifier)
        {
            using (var proxy = GetDisposableProxy())
            {
                return proxy.Channel.CanDeletePurchaseInvoice(new CanDeletePurchaseInvoiceRequest
                {
                    PurchaseInvoiceIdentifier = EntityIdentifierDtoMapper.ToDto(purchaseInvoiceIdentifier)
                }).FailedValidationResults ?? new List<string>();
            }
        }

        /// <summary>
        /// Deletes a purchase invoice
        /// </summary>
        /// <param name="purchaseInvoiceIdentifier">The purchase invoice identifier to delete</param>
        public void DeletePurchaseInvoice(IEntityIdentifier purchaseInvoiceIdentifier)
        {
            using (var proxy = GetDisposableProxy())
            {
                proxy.Channel.DeletePurchaseInvoice(new DeletePurchaseInvoiceRequest
                {
                    PurchaseInvoiceIdentifier = EntityIdentifierDtoMapper.ToDto(purchaseInvoiceIdentifier)
                });
            }
        }

        /// <summary>
        /// Gets a sales invoice
        /// </summary>
        /// <param name="salesInvoiceIdentifier">The sales invoice identifier</param>
        /// <returns>ISalesInvoice</returns>
        public ISalesInvoice GetSalesInvoice(IEntityIdentifier salesInvoiceIdentifier)
        {
            using (var proxy = GetDisposableProxy())
            {
                var responseDto = proxy.Channel.GetSalesInvoice(new GetSalesInvoiceRequest
                {
                    SalesInvoiceIdentifier = EntityIdentifierDtoMapper.ToDto(salesInvoiceIdentifier)
                })?.SalesInvoice;

                return SalesInvoiceDtoMapper.ToDomain(responseDto, m_DomainEntitiesProvider);
            }
        }

        /// <summary>
        /// Gets the invoice Number identifier associated to a sale
        /// </summary>
        /// <param name="saleIdentifier">The sale identifier</param>
        /// <returns>An identifier</returns>
        public IEntityIdentifier GetSalesInvoiceAssociatedToSale(IEntityIdentifier saleIdentifier)
        {
            using (var proxy = GetDisposableProxy())
            {
                var responseDto = proxy.Channel.GetSalesInvoiceAssociatedToSale(new GetSalesInvoiceAssociatedToSaleRequest
                {
                    SaleIdentifier = EntityIdentifierDtoMapper.ToDto(saleIdentifier)
                })?.SalesInvoiceIdentifier;

                return EntityIdentifierDtoMapper.ToDomain(responseDto, m_DomainEntitiesProvider);
            }
        }

        /// <summary>
        /// Update the sales invoice status
        /// </summary>
        /// <param name="salesInvoiceIdentifier">The sales invoice identifier</param>
        /// <param name="saleInvoiceStatus">The instance to belarded with the new status</param>
        public void UpdateSalesInvoiceStatus(IEntityIdentifier salesInvoiceIdentifier,
            IJobCostingSalesInvoiceStatusLookup saleInvoiceStatus)
        {
            using (var proxy = GetDisposableProxy())
            {
                proxy.Channel.UpdateSalesInvoiceStatus(new UpdateSalesInvoiceStatusRequest
                {
                    SalesInvoiceIdentifier = EntityIdentifierDtoMapper.ToDto(salesInvoiceIdentifier),                    
                    SaleInvoiceStatus = JobCostingSalesInvoiceStatusLookupDtoMapper.ToDto(saleInvoiceStatus)
                });
            }
        }

        /// <summary>
        /// Gets job costing control configuation
        /// </summary>
        /// <returns>IJobCostingControlConfiguration</returns>
        public IJobCostingControlConfiguration GetJobCostingControlConfiguration()
        {
            using (var proxy = GetDisposableProxy())
            {
                var responseDto = proxy.Channel.GetJobCostingControlConfiguration(new GetJobCostingControlConfigurationRequest()).JobCostingControlConfiguration;

                return responseDto == null ? null : JobCostingControlConfigurationMappers.ToDomain(responseDto, m_DomainEntitiesProvider);
            }
        }

        /// <summary>
        /// Save the job costing control details
        /// </summary>
        /// <param name="jobCostingControlConfiguration">The control details configuation</param>
        public void SaveJobCostingControlConfiguration(IJobCostingControlConfiguration jobCostingControlConfiguration)
        {
            using (var proxy = GetDisposableProxy())
            {
                proxy.Channel.SaveJobCostingControlConfiguration(new SaveJobCostingControlConfigurationResquest
                {
                    SaveJobCostingControlConfiguration = JobCostingControlConfigurationMappers.ToDto(jobCostingControlConfiguration)
                });
            }
        }

        /// <summary>
        /// Gets a SalesInvoices with optional parameters
        /// </summary>
        /// <param name="dateFrom">The optional date from</param>
        /// <param name="dateTo">The optional date to</param>
        /// <param name="invoiceStatuses">The optional invoice statuses</param>
        /// <returns>IList</returns>
        public IList<ISalesInvoice> GetSalesInvoices(DateTime? dateFrom, DateTime? dateTo, IList<IJobCostingSalesInvoiceStatusLookup> invoiceStatuses)
        {
            using (var proxy = GetDisposableProxy())
            {
                var responseDto = proxy.Channel.GetSalesInvoices(new GetSalesInvoicesRequest
                {
                    DateFrom = dateFrom,
                    DateTo = dateTo,
                    MatchingStatuses=invoiceStatuses.Select(x=>JobCostingSalesInvoiceStatusLookupDtoMapper.ToDto(x)).ToList()
                }).SalesInvoices;

                return responseDto?.Select(x => SalesInvoiceDtoMapper.ToDomain(x, m_DomainEntitiesProvider)).ToList() ?? new List<ISalesInvoice>();
            }
        }

        /// <summary>
        /// Gets a purchase invoices with optional parameters
        /// </summary>
        /// <param name="dateFrom">The optional date from</param>
        /// <param name="dateTo">The optional date to</param>
        /// <param name="invoiceStatuses">The optional invoice statuses</param>
        /// <returns>IList</returns>
        public IList<IPurchaseInvoice> GetPurchaseInvoices(DateTime? dateFrom, DateTime? dateTo, IList<IPurchaseInvoiceStatusLookup> invoiceStatuses)
        {
            using (var proxy = GetDisposableProxy())
            {
                var responseDto = proxy.Channel.GetPurchaseInvoices(new GetPurchaseInvoicesRequest
                {
                    DateFrom = dateFrom,
                    DateTo = dateTo,
                    MatchingStatuses = invoiceStatuses.Select(x => PurchaseInvoiceStatusLookupDtoMapper.ToDto(x)).ToList()
                }).PurchaseInvoices;

                return responseDto?.Select(x => PurchaseInvoiceDtoMapper.ToDomain(x, m_DomainEntitiesProvider)).ToList() ?? new List<IPurchaseInvoice>();
            }
        }

        /// <summary>
        /// Transfer the purchase and sales invoices to external accounting system
        /// </summary>
        /// <param name="transferBatch">The transfer batch to save</param>
        /// <param name="salesIdsToTransfer">The optional sales Ids to transfer</param>
        /// <param name="actualCostsIdsToTransfer">The optional actual costs ids to transfer</param>
        /// <returns>ITransferBatch</returns>
        public ITransferBatch TransferSalesToAccountingSystem(ITransferBatch transferBatch, IList<Guid> salesIdsToTransfer, IList<Guid> actualCostsIdsToTransfer)
        {
            using (var proxy = GetDisposableProxy())
            {
                var transferBatchDto = proxy.Channel.TransferSalesToAccountingSystem(new TransferSalesToAccountingSystemRequest
                {
                    BatchToTransfer = TransferBatchDtoMapper.ToDto(transferBatch),
                    SalesIdsToTransfer = salesIdsToTransfer ?? new List<Guid>(),
                    CostsIdsToTransfer = actualCostsIdsToTransfer ?? new List<Guid>()
                }).TransferredBatch;

                return transferBatchDto == null ? null : TransferBatchDtoMapper.ToDomain(transferBatchDto, m_DomainEntitiesProvider);
            }
        }

        /// <summary>
        /// Gets the purchase invoices for a batch transfer
        /// </summary>
        /// <param name="transferBatchIdentifier">The transfer batch identifier</param>
        /// <returns>IList</returns>
        public IList<IPurchaseInvoice> GetActualCostsTransferred(IEntityIdentifier transferBatchIdentifier)
        {
            using (var proxy = GetDisposableProxy())
            {
                var responseDto = proxy.Channel.GetActualCostsTransferred(new GetActualCostsTransferredRequest
                {
                    TransferBatchIdentifier = EntityIdentifierDtoMapper.ToDto(transferBatchIdentifier)
                }).PurchaseInvoices;

                return responseDto?.Select(x => PurchaseInvoiceDtoMapper.ToDomain(x, m_DomainEntitiesProvider)).ToList() ?? new List<IPurchaseInvoice>();
            }
        }

        /// <summary>
        /// Gets the sales invoices for a batch transfer
        /// </summary>
        /// <param name="transferBatchIdentifier">The transfer batch identifier</param>
        /// <returns>IList</returns>
        public IList<ISalesInvoice> GetSalesTransferred(IEntityIdentifier transferBatchIdentifier)
        {
            using (var proxy = GetDisposableProxy())
            {
                var responseDto = proxy.Channel.GetSalesTransferred(new GetSalesTransferredRequest
                {
                    TransferBatchIdentifier = EntityIdentifierDtoMapper.ToDto(transferBatchIdentifier)
                }).SalesInvoices;

                return responseDto?.Select(x => SalesInvoiceDtoMapper.ToDomain(x, m_DomainEntitiesProvider)).ToList() ?? new List<ISalesInvoice>();
            }
        }

        /// <summary>
        /// Gets the transfer batch
        /// </summary>
        /// <param name="transferBatchIdentifier">The transfer batch identifier</param>
        /// <returns>ITransferBatch</returns>
        public ITransferBatch GetTransferBatch(IEntityIdentifier transferBatchIdentifier)
        {
            using (var proxy = GetDisposableProxy())
            {
                var responseDto = proxy.Channel.GetTransferBatch(new GetTransferBatchRequest
                {
                    TransferBatchIdentifier = EntityIdentifierDtoMapper.ToDto(transferBatchIdentifier)
                }).TransferBatch;

                return responseDto == null ? null : TransferBatchDtoMapper.ToDomain(responseDto, m_DomainEntitiesProvider);
            }
        }

        /// <summary>
        /// Reverse a transfer batch (re-opens invoices for update within job costing) 
        /// </summary>
        /// <param name="transferBatchIdentifier">The transfer batch identifier to reverse</param>
        /// <returns>ITransferBatch</returns>
        public ITransferBatch ReverseTransferBatch(IEntityIdentifier transferBatchIdentifier)
        {
            using (var proxy = GetDisposableProxy())
            {
                var transferBatchDto = proxy.Channel.ReverseTransferBatch(new ReverseTransferBatchRequest
                {
                    TransferBatchIdentifier = EntityIdentifierDtoMapper.ToDto(transferBatchIdentifier)
                }).TransferBatch;

                return transferBatchDto == null ? null : TransferBatchDtoMapper.ToDomain(transferBatchDto, m_DomainEntitiesProvider);
            }
        }

        /// <summary>
        /// Gets the validation messages for the delete
        /// </summary>
        /// <param name="parentIdentifier">The job costing header parent identifier</param>
        /// <returns>IList</returns>
        public IList<string> CanDeleteJobCostingHeader(IEntityIdentifier parentIdentifier)
        {
            using (var proxy = GetDisposableProxy())
            {
                return proxy.Channel.CanDeleteJobCostingHeader(new CanDeleteJobCostingHeaderRequest
                {
                    JobCostingHeaderParentIdentifier = EntityIdentifierDtoMapper.ToDto(parentIdentifier)
                }).FailedValidationResults ?? new List<string>();
            }
        }

        /// <summary>
        /// Deletes a job costing header
        /// </summary>
        /// <param name="parentIdentifier">The job costing header parent identifier to delete</param>
        public void DeleteJobCostingHeader(IEntityIdentifier parentIdentifier)
        {
            using (var proxy = GetDisposableProxy())
            {
                proxy.Channel.DeleteJobCostingHeader(new DeleteJobCostingHeaderRequest
                {
                    JobCostingHeaderParentIdentifier = EntityIdentifierDtoMapper.ToDto(parentIdentifier)
                });
            }
        }

        /// <summary>
        /// Deletes a sales invoice 
        /// </summary>
        /// <param name="salesInvoiceIdentifier">The sales invoice identifier</param>
        public void DeleteSalesInvoice(IEntityIdentifier salesInvoiceIdentifier)
        {
            using (var proxy = GetDisposableProxy())
            {
                proxy.Channel.DeleteSalesInvoice(new DeleteSalesInvoiceRequest
                {
                    SalesInvoiceEntityIdentifier = EntityIdentifierDtoMapper.ToDto(salesInvoiceIdentifier)
                });
            }
        }

        /// <summary>
        /// Gets sales available to be invoiced for given job costing header
        /// </summary>
        /// <param name="jobCostingHeaderIdentifier">The job costing header identifier</param>
        /// <returns>IList</returns>
        public IList<IChargeLine> GetSalesAvailableToBeInvoiced(IEntityIdentifier jobCostingHeaderIdentifier)
        {
            using (var proxy = GetDisposableProxy())
            {
                var responseDto = proxy.Channel.GetSalesAvailableToBeInvoiced(new GetSalesAvailableToBeInvoicedRequest
                {
                    JobCostingHeaderIdentifier = EntityIdentifierDtoMapper.ToDto(jobCostingHeaderIdentifier)
                }).ChargeLines;

                return responseDto?.Select(x => ChargeLineDtoMapper.ToDomain(x, m_DomainEntitiesProvider)).ToList() ?? new List<IChargeLine>();
            }
        }

        /// <summary>
        /// Gets available accruals
        /// </summary>
        /// <param name="supplierIdentifier">The supplier identifier</param>
        /// <param name="currencyIdentifier">The curency identifier</param>
        /// <returns>List</returns>
        public IList<IPurchaseInvoiceAccrual> GetAvailableAccruals(IEntityIdentifier supplierIdentifier, IEntityIdentifier currencyIdentifier)
        {
            using (var proxy = GetDisposableProxy())
            {
                var responseDto = proxy.Channel.GetAvailableAccruals(new GetAvailableAccrualsRequest
                {
                    SupplierIdentifier = EntityIdentifierDtoMapper.ToDto(supplierIdentifier),
                    CurrencyIdentifier = EntityIdentifierDtoMapper.ToDto(currencyIdentifier),
                }).PurchaseInvoiceAccruals;

                return responseDto?.Select(x => PurchaseInvoiceAccrualMapper.ToDomain(x, m_DomainEntitiesProvider)).ToList() ?? new List<IPurchaseInvoiceAccrual>();
            }
        }

        /// <summary>
        /// Gets sales invoices by their domain identifiers
        /// </summary>
        /// <param name="salesInvoiceIdentifiers">The sales invoice identifiers</param>
        /// <returns>List</returns>
        public IList<ISalesInvoice> GetSalesInvoicesByIdentifiers(IList<IEntityIdentifier> salesInvoiceIdentifiers)
        {
            using (var proxy = GetDisposableProxy())
            {
                var responseDto = proxy.Channel.GetSalesInvoicesByIdentifiers(new GetSalesInvoicesByIdentifiersRequest
                {
                    SalesInvoiceIdentifiers = salesInvoiceIdentifiers?.Select(x => EntityIdentifierDtoMapper.ToDto(x)).ToList() ?? new List<EntityIdentifierDto>(),
                }).SalesInvoices;

                return responseDto?.Select(x => SalesInvoiceDtoMapper.ToDomain(x, m_DomainEntitiesProvider)).ToList() ?? new List<ISalesInvoice>();
            }
        }


        /// <summary>
        /// Gets purchase invoices by their domain identifiers
        /// </summary>
        /// <param name="purchaseInvoiceIdentifiers">The purchase invoice identifiers</param>
        /// <returns>List</returns>
        public IList<IPurchaseInvoice> GetPurchaseInvoicesByIdentifiers(IList<IEntityIdentifier> purchaseInvoiceIdentifiers)
        {
            using (var proxy = GetDisposableProxy())
            {
                var responseDto = proxy.Channel.GetPurchaseInvoicesByIdentifiers(new GetPurchaseInvoicesByIdentifiersRequest
                {
                    PurchaseInvoiceIdentifiers = purchaseInvoiceIdentifiers?.Select(x => EntityIdentifierDtoMapper.ToDto(x)).ToList() ?? new List<EntityIdentifierDto>(),
                }).PurchaseInvoices;

                return responseDto?.Select(x => PurchaseInvoiceDtoMapper.ToDomain(x, m_DomainEntitiesProvider)).ToList() ?? new List<IPurchaseInvoice>();
            }
        }

        /// <summary>
        /// Generates taxline charges
        /// </summary>
        /// <param name="jobCostingCdsTaxDetails">The job costing cds tax details</param>
        public void GenerateTaxlineCharges(IJobCostingCdsTaxDetails jobCostingCdsTaxDetails)
        {
            using (var proxy = GetDisposableProxy())
            {
                proxy.Channel.GenerateTaxlineCharges(new GenerateTaxlineChargesRequest
                {
                    JobCostingCdsTaxDetails = JobCostingCdsTaxDetailsDtoMapper.ToDto(jobCostingCdsTaxDetails)
                });
            }
        }

        /// <summary>
        /// Creates a summary sales invoice
        /// </summary>
        /// <param name="invoiceeIdentifier">The account(invoicee) identifier to invoice for</param>
        /// <returns>ISummaryInvoice</returns>
        public ISummaryInvoice CreateSummarySalesInvoice(IEntityIdentifier invoiceeIdentifier)
        {
            using (var proxy = GetDisposableProxy())
            {
                var summaryInvoice = proxy.Channel.CreateSummarySalesInvoice(new CreateSummarySalesInvoiceRequest
                {
                    InvoiceeIdentifier = EntityIdentifierDtoMapper.ToDto(invoiceeIdentifier)
                }).SummaryInvoice;

                return SummaryInvoiceDtoMapper.ToDomain(summaryInvoice, m_DomainEntitiesProvider);
            }
        }

        /// <summary>
        /// Apportions charges
        /// </summary>
        /// <param name="consolidationIdentifier">The summary invoice identifier</param>
        /// <param name="chargeToApportion">The charge to apportion</param>
        /// <param name="jobCostingHeaderIdentifier">The job costing header identifier that owns the charge eg cdsBL</param>
        /// <param name="apportionmentMode">The mode in which the apportionment should be executed</param>
        public void ApportionCharge(IEntityIdentifier consolidationIdentifier, IChargeLine chargeToApportion, IEntityIdentifier jobCostingHeaderIdentifier, ApportionmentMode apportionmentMode)
        {
            using (var proxy = GetDisposableProxy())
            {
                proxy.Channel.ApportionCharge(new ApportionChargeRequest
                {
                    ConsolidationIdentifier = EntityIdentifierDtoMapper.ToDto(consolidationIdentifier),
                    ChargeLineToApportion = ChargeLineDtoMapper.ToDto(chargeToApportion),
                    JobCostingHeaderIdentifier = EntityIdentifierDtoMapper.ToDto(jobCostingHeaderIdentifier),
                    ApportionmentMode = apportionmentMode
                });
            }
        }

        /// <summary>
        /// Gets accounts profit or loss summary with optional filter criteria.
        /// </summary>        
        ///  <param name="query">The query</param>
        /// <returns>IList</returns>
        public IList<IProfitAndLossSummary> GetProfitAndLossRecords(ISequoiaQuery query, DateTime? latestCreatedOn)
        {
            using (var proxy = GetDisposableProxy())
            {
                var responseDto = proxy.Channel.GetProfitAndLossRecords(new GetProfitAndLossRecordsRequest
                {
                    SequoiaQuery = query.ToDto(),                    
                    LatestCreatedOn = latestCreatedOn
                }).ProfitAndLossRecords;

                return responseDto?.Select(x => ProfitAndLossRecordsDtoMapper.ToDomain(x, m_DomainEntitiesProvider)).ToList() ?? new List<IProfitAndLossSummary>();
            }
        }
        
        /// <summary>
        /// Gets a sales invoice number for a job costing header
        /// </summary>
        /// <param name="jobCostingHeaderIdentifier">The job costing header identifier</param>
        /// <returns>List</returns>
        public IList<string> GetSalesInvoiceNumbersForJobCostingHeader(IEntityIdentifier jobCostingHeaderIdentifier)
        {
            using (var proxy = GetDisposableProxy())
            {
                var responseDto = proxy.Channel.GetSalesInvoiceNumbersForJobCostingHeader(new GetSalesInvoiceNumbersForJobCostingHeaderRequest
                {
                    JobCostingHeaderIdentifier = EntityIdentifierDtoMapper.ToDto(jobCostingHeaderIdentifier)
                }).SalesInvoiceNumbers;

                return responseDto ?? new List<string>();
            }
        }

        /// <summary>
        /// Gets the job costing status for a job costing header
        /// </summary>
        /// <param name="jobCostingHeaderIdentifier">The job costing identifier</param>
        /// <returns>IJobCostingStatusLookup</returns>
        public IJobCostingStatusLookup GetJobCostingStatus(IEntityIdentifier jobCostingHeaderIdentifier)
        {
            using (var proxy = GetDisposableProxy())
            {
                var responseDto = proxy.Channel.GetJobCostingStatus(new GetJobCostingStatusRequest
                {
                    JobCostingHeaderIdentifier = EntityIdentifierDtoMapper.ToDto(jobCostingHeaderIdentifier)
                }).JobCostingHeaderStatus;

                return responseDto == null ? null : JobCostingStatusLookupDtoMapper.ToDomain(responseDto, m_DomainEntitiesProvider);
            }
        }

        /// <summary>
        /// Deletes a apportioned charge lines
        /// </summary>
        /// <param name="jobCostingHeaderIdentifier">The job costing header Identifier identify the consolidation header</param>
        public void DeleteApportionedChargeLines(IEntityIdentifier jobCostingHeaderIdentifier)
        {
            using (var proxy = GetDisposableProxy())
            {
                proxy.Channel.DeleteApportionedChargeLines(new DeleteApportionedChargeLinesRequest
                {
                    JobCostingHeaderIdentifier = EntityIdentifierDtoMapper.ToDto(jobCostingHeaderIdentifier)
                });
            }
        }

        /// <summary>
        /// Gets invoices for invoice numbers
        /// </summary>
        /// <param name="invoiceNumbers">The invoice numbers</param>
        /// <returns>IList</returns>
        public IList<ISalesInvoice> GetInvoices(IList<string> invoiceNumbers)
        {
            using (var proxy = GetDisposableProxy())
            {
                var responseDto = proxy.Channel.GetInvoices(new GetInvoicesRequest
                {
                    InvoiceNumbers = invoiceNumbers ?? new List<string>()
                }).SalesInvoices;

                return responseDto?.Select(x => SalesInvoiceDtoMapper.ToDomain(x, m_DomainEntitiesProvider)).ToList() ?? new List<ISalesInvoice>();
            }
        }

        /// <summary>
        /// Gets Job costing header identifier associated to a Accrual
        /// </summary>
        /// <param name="accuralIdentifier">the accrual identifier</param>
        /// <returns>IEntityIdentifier</returns>
        public IEntityIdentifier GetJobCostingHeaderIdentifierAssociatedAccrual(IEntityIdentifier accuralIdentifier)
        {
            using (var proxy = GetDisposableProxy())
            {
                var responseDto = proxy.Channel.GetJobCostingHeaderIdentifierAssociatedAccrual(new GetJobCostingHeaderIdentifierAssociatedAccrualRequest
                {
                    AccrualIdentifier = EntityIdentifierDtoMapper.ToDto(accuralIdentifier)
                })?.JobCostingHeaderIdentifier;

                return EntityIdentifierDtoMapper.ToDomain(responseDto, m_DomainEntitiesProvider);
            }
        }

        /// <summary>
        /// Gets the Job costing header identifier associated to a sale
        /// </summary>
        /// <param name="saleIdentifier">The sale identifier</param>
        /// <returns>An identifier</returns>
        public IEntityIdentifier GetJobCostingHeaderIdentifierAssociatedToSale(IEntityIdentifier saleIdentifier)
        {
            using (var proxy = GetDisposableProxy())
            {
                var responseDto = proxy.Channel.GetJobCostingHeaderIdentifierAssociatedToSale(new GetJobCostingHeaderIdentifierAssociatedToSaleRequest
                {
                    SaleIdentifier = EntityIdentifierDtoMapper.ToDto(saleIdentifier)
                })?.JobCostingHeaderIdentifier;

                return EntityIdentifierDtoMapper.ToDomain(responseDto, m_DomainEntitiesProvider);
            }
        }

        /// <summary>
        /// Builds a consolidated sales invoice
        /// </summary>
        /// <param name="invoicee">The account invoicee</param>
        /// <param name="dateFrom">The date from</param>
        /// <param name="dateTo">The date to</param>
        /// <returns>ISalesInvoice</returns>
        public ISalesInvoice BuildConsolidatedSalesInvoice(IAccountLookup invoicee, DateTime dateFrom, DateTime dateTo)
        {
            using (var proxy = GetDisposableProxy())
            {
                var responseDto = proxy.Channel.BuildConsolidatedSalesInvoice(new BuildConsolidatedSalesInvoiceRequest
                {
                    Invoicee = AccountLookupDtoMapper.ToDto(invoicee),
                    DateFrom = dateFrom,
                    DateTo = dateTo,
                }).ConsolidatedSalesInvoice;

                return SalesInvoiceDtoMapper.ToDomain(responseDto, m_DomainEntitiesProvider);
            }
        }

        /// <summary>
        ///Get all charge lines available to be added to the consolidated invoice of an invoicee.
        /// </summary>
        ///  <param name="invoicee">The account invoicee to add the charge lines to</param> 
        /// <param name="dateFrom">The date from</param> 
        /// <param name="dateTo">The date to</param> 
        /// <returns>IList</returns>
        public IList<IChargeLine> GetSalesAvailableToBeAddedToConsolidatedInvoice(IAccountLookup invoicee, DateTime dateFrom, DateTime dateTo)
        {
            using (var proxy = GetDisposableProxy())
            {
                var responseDto = proxy.Channel.GetSalesAvailableToBeAddedToConsolidatedInvoice(new GetSalesAvailableToBeAddedToConsolidatedInvoiceRequest
                {
                    Invoicee = AccountLookupDtoMapper.ToDto(invoicee),
                    DateFrom = dateFrom,
                    DateTo = dateTo,
                }).ChargeLines;

                return responseDto?.Select(x => ChargeLineDtoMapper.ToDomain(x, m_DomainEntitiesProvider)).ToList();
            }
        }

        /// <summary>
        /// Generates a consolidated invoice in BGS
        /// </summary>
        /// <param name="salesInvoiceIdentifier">The sales invoice identifier</param>
        /// <param name="suppressPrint">whether the print is disabled</param>
        public void GenerateConsolidatedInvoice(IEntityIdentifier salesInvoiceIdentifier, bool suppressPrint)
        {
            using (var proxy = GetDisposableProxy())
            {
                proxy.Channel.GenerateConsolidatedInvoice(new GenerateConsolidatedInvoiceRequest
                {
                    SalesInvoiceIdentifier = EntityIdentifierDtoMapper.ToDto(salesInvoiceIdentifier),
                    SuppressPrint = suppressPrint
                });
            }
        }

        /// <summary>
        /// Gets a consolidated sales invoice detail
        /// </summary>
        /// <param name="salesInvoiceIdentifier">The sales invoice identifier</param>
        /// <returns>An Invoice </returns>
        public ConsolidatedSalesInvoiceDetail GetConsolidatedInvoiceDetail(IEntityIdentifier salesInvoiceIdentifier)
        {
             using (var proxy = GetDisposableProxy())
            {
                var responseDto = proxy.Channel.GetConsolidatedInvoiceDetail(new GetConsolidatedInvoiceDetailRequest
                {
                    SalesInvoiceIdentifier = EntityIdentifierDtoMapper.ToDto(salesInvoiceIdentifier)
                });

                return responseDto?.ConsolidatedSalesInvoiceDetail == null
                    ? null
                    : ConsolidatedSalesInvoiceDetailDtoMapper.ToDomain(responseDto?.ConsolidatedSalesInvoiceDetail);
            }
        }

        /// <summary>
        /// Gets the parents identifiers associated to a sales invoice
        /// </summary>
        /// <param name="salesInvoiceIdentifier">The sales invoice identifier</param>
        /// <returns>A list of identifiers</returns>
        public IList<IEntityIdentifier> GetParentsAssociatedToSalesInvoice(IEntityIdentifier salesInvoiceIdentifier)
        {
            using (var proxy = GetDisposableProxy())
            {
                var responseDto = proxy.Channel.GetParentsAssociatedToSalesInvoice(new GetParentsAssociatedToSalesInvoiceRequest
                {
                    SalesInvoiceIdentifier = EntityIdentifierDtoMapper.ToDto(salesInvoiceIdentifier)
                });
                if (responseDto?.ParentsIdentifiers == null) { return new List<IEntityIdentifier>(); }

                return responseDto?.ParentsIdentifiers?.Select(x => EntityIdentifierDtoMapper.ToDomain(x, m_DomainEntitiesProvider)).ToList();
            }
        }

        /// <summary>
        /// Gets all items that could be transferred with optional filters
        /// </summary>
        /// <param name="dateFrom">The optional date from</param>
        /// <param name="dateTo">The optional date to</param>
        /// <returns>IList</returns>
        public IList<ItemForTransfer> GetAvailableItemsForTransfer(DateTime? dateFrom, DateTime? dateTo)
        {
            using (ServiceClientWrapper<IJobCostingService> proxy = GetDisposableProxy())
            {
                var response = proxy.Channel.GetAvailableItemsForTransfer(new GetAvailableItemsForTransferRequest
                {
                    DateFrom = dateFrom,
                    DateTo = dateTo
                });
                return response.ItemsForTransfer?.Select(x => ItemForTransferDtoMapper.ToDomain(x)).ToList() ?? new List<ItemForTransfer>();
            }
        }

        /// <summary>
        /// Gets items transferred
        /// </summary>
        /// <param name="batchIdentifier">The batch identifier</param>
        /// <returns>IList</returns>
        public IList<ItemForTransfer> GetItemsTransferred(IEntityIdentifier batchIdentifier)
        {
                using (ServiceClientWrapper<IJobCostingService> proxy = GetDisposableProxy())
                {
                    var responseDto = proxy.Channel.GetItemsTransferred(new GetItemsTransferredRequest
                    {
                        BatchTransferIdentifier = EntityIdentifierDtoMapper.ToDto(batchIdentifier),
                    });
                    return responseDto.ItemsForTransfer?.Select(x => ItemForTransferDtoMapper.ToDomain(x)).ToList() ?? new List<ItemForTransfer>();
                }            
        }
    }
}
