/*
 * Produces the printable data for a consolidated sales invoice. If the invoice has no number yet,
 * one is taken from the enterprise configuration, saved, and the matching counter is advanced.
 * Charge lines are then grouped by their parent job costing header, and each group is traced to
 * its job through entity linking. Each group gets shipment or agent inventory details, its charges
 * and its totals. A saved event is published last. Service clients are created lazily from the
 * factory and cached per instance. The credit note numbering flag is written while the number is
 * built and read just after, so that order must hold.
 */
using System;
using System.Linq;
using System.ServiceModel;
using CYRETIX.Common;
using CYRETIX.Sequoia.Common.Domain.BusinessLogicExtensions.JobCosting;
using CYRETIX.Sequoia.Common.Domain.Entities.Crm;
using CYRETIX.Sequoia.Common.Domain.Entities.JobCosting;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using System.Collections.Generic;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.Job;
using CYRETIX.Sequoia.Common.Domain.Entities.Shipment;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.DataProvider.Contracts;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.EntityLinkingService;
using CYRETIX.Sequoia.Server.Client.JobService;
using CYRETIX.Sequoia.Server.Client.Shipment;
using CYRETIX.Sequoia.Server.Client.CrmService;
using CYRETIX.Sequoia.Server.Client.ConfigurationService;
using CYRETIX.Sequoia.Server.Client.PublicationService;
using CYRETIX.Sequoia.Server.Client.JobCostingService.ConsolidatedInvoice;
using CYRETIX.Sequoia.Common.Domain.Entities.AgentInventory;

namespace CYRETIX.Sequoia.JobCostingService.ConsolidatedSalesInvoiceImplementation
{
    /// <summary>
    /// An instance holds its cached service clients and the credit note numbering flag, so that
    /// flag reflects the last enterprise configuration this instance fetched.
    /// </summary>
    internal class ConsolidatedSalesInvoiceImpl
    {
        /// <summary>
        /// One logger is shared by all instances, named after the declaring type found through
        /// reflection.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
        private IEntityLinkingServiceClient m_EntityLinkingServiceClient;
        /// <summary>
        /// The first access asks the factory for a client and stores it; later accesses reuse the
        /// stored client. The other client properties work the same way.
        /// </summary>
        private IEntityLinkingServiceClient EntityLinkingServiceClient
        {
            get { return m_EntityLinkingServiceClient ?? (m_EntityLinkingServiceClient = m_ServiceClientFactory.GetServiceClient<IEntityLinkingServiceClient>()); }
        }
        private readonly IServiceClientFactory m_ServiceClientFactory;
        private readonly ISequoiaEntityLookupService m_LookupService;
        private readonly IJobCostingDataProvider m_DataProvider;

        private IJobServiceClient m_JobServiceClient;
        private IJobServiceClient JobServiceClient
        {
            get { return m_JobServiceClient ?? (m_JobServiceClient = m_ServiceClientFactory.GetServiceClient<IJobServiceClient>()); }
        }

        private IShipmentServiceClient m_ShipmentServiceClient;
        private IShipmentServiceClient ShipmentServiceClient
        {
            get { return m_ShipmentServiceClient ?? (m_ShipmentServiceClient = m_ServiceClientFactory.GetServiceClient<IShipmentServiceClient>()); }
        }

        private ICrmServiceClient m_CrmServiceClient;
        private ICrmServiceClient CrmServiceClient
        {
            get { return m_CrmServiceClient ?? (m_CrmServiceClient = m_ServiceClientFactory.GetServiceClient<ICrmServiceClient>()); }
        }

        private IJobCostingConfigurationServiceClient m_JobCostingConfigurationServiceClient;
        private IJobCostingConfigurationServiceClient JobCostingConfigurationServiceClient
        {
            get { return m_JobCostingConfigurationServiceClient ?? (m_JobCostingConfigurationServiceClient = m_ServiceClientFactory.GetServiceClient<IJobCostingConfigurationServiceClient>()); }
        }

        /// <summary>
        /// Stays false until GetNextInvoiceOrCreditNumberToUser reads a non-null configuration.
        /// GetReportData then uses it to choose which counter to advance.
        /// </summary>
        private bool m_UseNextInvoiceNumberForCreditNote = false;

        private IPublisherServiceClient m_PublisherService;
        private IPublisherServiceClient PublisherService
        {
            // Unlike the other clients, the publisher client is built directly rather than taken
            // from the service client factory.
            get { return m_PublisherService ?? (m_PublisherService = new PublisherServiceClient()); }
        }

        public ConsolidatedSalesInvoiceImpl(IServiceClientFactory serviceClientFactory,
                                            IDomainEntitiesProvider domainEntitiesProvider,
                                            ISequoiaEntityLookupService lookupService,
                                            IJobCostingDataProvider dataProvider)
        {
            m_DomainEntitiesProvider = domainEntitiesProvider;
            m_LookupService = lookupService;
            m_DataProvider = dataProvider;
            m_ServiceClientFactory = serviceClientFactory;
        }

        /// <summary>
        /// Fills in the invoice-level fields first, then adds one charge summary per job costing
        /// header. Any exception from linking, job lookup or CRM stops the method before the saved
        /// event is published.
        /// </summary>
        public ConsolidatedSalesInvoiceDetail GetReportData(ISalesInvoice salesInvoice)
        {
            var reportData = new ConsolidatedSalesInvoiceDetail();

            // Only unnumbered invoices are given a number, so producing the report again for a
            // numbered invoice leaves the counters alone.
            if (string.IsNullOrEmpty(salesInvoice.InvoiceNumber))
            {
                // This call also refreshes m_UseNextInvoiceNumberForCreditNote, which the counter
                // choice below depends on, so it must run first.
                var nextInvoiceNumberToUser = this.GetNextInvoiceOrCreditNumberToUser(salesInvoice);
                salesInvoice.InvoiceNumber = nextInvoiceNumberToUser;
                m_DataProvider.UpdateSalesInvoiceNumberById(salesInvoice.Id, nextInvoiceNumberToUser);
                // A negative total marks a credit note. Credit notes advance the credit note
                // counter unless they share the invoice sequence. A total of -50 with the flag set
                // advances the sales invoice counter, and a zero total counts as an invoice.
                if (salesInvoice.InvoiceTotal < 0 && !m_UseNextInvoiceNumberForCreditNote)
                    JobCostingConfigurationServiceClient.IncrementCreditNoteNumber();
                else
                    JobCostingConfigurationServiceClient.IncrementSalesInvoiceNumber();
            }

            Logger.Debug(x => x.Message("About to PopulateSalesInvoiceData for salesInvoiceID: [{0}]", salesInvoice.Id.ToString()));
            // This runs after numbering so the report picks up the newly assigned InvoiceNumber.
            this.PopulateSalesInvoiceData(salesInvoice, reportData);

            Logger.Debug(x => x.Message("About to group charge lines for salesInvoiceID: [{0}]", salesInvoice.Id.ToString()));
            // Each distinct parent header becomes one charge summary. The groups keep the order in
            // which each header first appears among the charge lines.
            var chargeLinesGroupedByJobCostingHeader = salesInvoice.ChargeLines
                                                                   .GroupBy(x => x.Parent.Id)
                                                                   .ToList();
            foreach (var chargeGroup in chargeLinesGroupedByJobCostingHeader)
            {
                var chargeSummaryData = new ConsolidatedSalesInvoiceChargeSummaryDetail();
                chargeSummaryData.AssociatedJobCostingHeaderId = chargeGroup.Key;

                Logger.Debug(x => x.Message("About to invoke EntityLinkingService to GetParentAssociatedToJobCostingHeader for JobCostingHeaderID: [{0}]", chargeGroup.Key.ToString()));
                // The linking service returns the entity that owns the job costing header. Only
                // job headers are accepted; any other owner type aborts the whole report.
                var jobCostingHeaderParentIdentifier = this.EntityLinkingServiceClient.GetParentAssociatedToJobCostingHeader(m_DomainEntitiesProvider.MakeEntityIdentifier<IJobCostingHeader>(chargeGroup.Key));
                
                if (jobCostingHeaderParentIdentifier.EntityType != typeof(IJobHeader).Name)
                    throw new InvalidOperationException("Expected entity type of IJobHeader");

                Logger.Debug(x => x.Message("About to invoke JobService to GetJob for jobCostingHeaderParentIdentifier: [{0}]", jobCostingHeaderParentIdentifier.Id.ToString()));
                // The domain entities provider is passed through so the job service can build the
                // returned domain objects.
                var jobHeader = this.JobServiceClient.GetJob(jobCostingHeaderParentIdentifier.Id, (m_DomainEntitiesProvider));

                Logger.Debug(x => x.Message("About to PopulateJobHeaderData for jobHeaderId: [{0}]", jobHeader.Id.ToString()));
                PopulateJobHeaderData(jobHeader, chargeSummaryData);

                Logger.Debug(x => x.Message("About to PopulateSummaryOfCharges for SalesInvoiceId: [{0}]", salesInvoice.Id.ToString()));
                if (salesInvoice.ChargeLines != null && salesInvoice.ChargeLines.Any())
                    PopulateSummaryOfCharges(chargeGroup.ToList(), salesInvoice, chargeSummaryData);

                Logger.Debug(x => x.Message("About to add ChargeSummary to reportData: [{0}]", jobHeader.Id.ToString()));
                reportData.ChargeSummaries.Add(chargeSummaryData);
            }
            // The event lists every grouped header id and the sale id of each charge line across
            // the whole invoice.
            var salesInvoiceSaveEvent = new SalesInvoiceSavedEvent()
            {
                JobCostingHeaderIds = chargeLinesGroupedByJobCostingHeader.Select(x => x.Key).ToList(),
                SalesInvoiceId = salesInvoice.Id,
                SavedSales = salesInvoice.ChargeLines.Select(x => x.Sale.Id).ToList()
            };
            // The event is binary-serialised and sent synchronously, so publishing failures
            // surface to the caller after the report has been built.
            this.PublishPubSubEvents(Utilities.BinarySerializeObject(salesInvoiceSaveEvent), "salesInvoiceSavedEvent");
            return reportData;
        }

        private void PublishPubSubEvents(byte[] serializedPayload, string eventName)
        {
            // Sent as a multicast, with the service named as the sender and the event name as the
            // operation.
            var publicationMessage = new PublicationMessage()
            {
                Sender = "JobCostingService",
                EventOperation = eventName,
                Recepient = "multicast",
                Content = serializedPayload
            };

            this.PublisherService.PublishMessageSync(publicationMessage);
        }

        /// <summary>
        /// Returns an empty number when there is no enterprise configuration, leaving the flag
        /// unchanged. Otherwise, zero or positive totals use the sales invoice counter, padded to
        /// SalesInvoiceNumberLength and prefixed. For example, prefix "INV", counter 42 and length
        /// 6 give "INV000042".
        /// </summary>
        private string GetNextInvoiceOrCreditNumberToUser(ISalesInvoice salesInvoice)
        {
            var enterpriseConfig = JobCostingConfigurationServiceClient.GetEnterpriseConfiguration();
            if (enterpriseConfig == null)
                return string.Empty;
            m_UseNextInvoiceNumberForCreditNote = enterpriseConfig.UseNextInvoiceNumberForCreditNote;
            if (salesInvoice.InvoiceTotal >= 0)
            {
                    // The "D" format pads with leading zeros up to the length but never truncates.
                    // A counter of 1234567 with length 6 stays 1234567.
                    var paddedSalesInvoiceNumber = enterpriseConfig.NextSalesInvoiceNumberToUse.ToString("D" + enterpriseConfig.SalesInvoiceNumberLength);
                    return $"{enterpriseConfig.ConsolidatedInvoicePrefix}{paddedSalesInvoiceNumber}";
            }
            return SetNextCreditNoteNumber(enterpriseConfig);
        }

        /// <summary>
        /// Only builds the string and changes no state. When credit notes share the invoice
        /// sequence, the invoice counter and length are used; otherwise the credit note counter and
        /// its own length are. Both use the consolidated invoice prefix.
        /// </summary>
        private string SetNextCreditNoteNumber(IJobCostingEnterpriseConfiguration enterpriseConfig)
        {
            var counterValue = enterpriseConfig.UseNextInvoiceNumberForCreditNote ? $"{enterpriseConfig.NextSalesInvoiceNumberToUse.ToString("D" + enterpriseConfig.SalesInvoiceNumberLength)}" 
                                                                                  : $"{enterpriseConfig.NextCreditNoteNumberToUse.ToString("D" + enterpriseConfig.CreditNoteNumberLength)}";
            return $"{enterpriseConfig.ConsolidatedInvoicePrefix}{counterValue}";
        }

        /// <summary>
        /// Fills the job fields first, then adds either shipment data or agent inventory data.
        /// Agent inventory values only fill gaps the job left, and its transport text replaces the
        /// job's only when it has a carrier code.
        /// </summary>
        private void PopulateJobHeaderData(IJobHeader jobHeader, ConsolidatedSalesInvoiceChargeSummaryDetail detailData)
        {
            Logger.Debug(x => x.Message("Populating job header data on ConsolidatedSalesInvoiceChargeSummaryDetail for jobHeaderId: [{0}]", jobHeader.Id.ToString()));
            detailData.Shipper = this.GetCrmPartyName(jobHeader.ConsignorAccountId);
            detailData.Consignee = this.GetCrmPartyName(jobHeader.ConsigneeAccountId);
            detailData.Origin = this.GetLocationString(jobHeader.OriginLocationId);
            detailData.Destination = this.GetLocationString(jobHeader.DestinationLocationId);
            detailData.OurReference = jobHeader.JobReference;
            // When chargeable weight is null, gross weight is used instead. A null package count
            // becomes 0, which later lets agent inventory supply the count.
            detailData.ChargeableWeight = jobHeader.ChargeableWeight ?? jobHeader.GrossWeight;
            detailData.Description = jobHeader.GoodsDescription;
            detailData.Packages = jobHeader.Packages ?? 0;

            // A job with a non-empty shipment id takes master, house and transport from the
            // shipment. Jobs without one fall back to the agent inventory linked by job reference.
            if (jobHeader.ShipmentId != null && jobHeader.ShipmentId.Value != Guid.Empty)
            {
                Logger.Debug(x => x.Message("About to invoke ShipmentService to GetShipment for ShipmentID: [{0}]", jobHeader.ShipmentId.Value));
                var jobShipment = this.ShipmentServiceClient.GetShipment(jobHeader.ShipmentId.Value);
                if (jobShipment != null)
                {
                    Logger.Debug(x => x.Message("Populating shipment data on ConsolidatedSalesInvoiceChargeSummaryDetail for ShipmentID: [{0}]", jobHeader.ShipmentId.Value));
                    detailData.Master = jobShipment.Master;
                    detailData.House = jobShipment.House;
                    // The date is formatted as day/month/year with the invariant culture, so
                    // output does not depend on server locale. A missing date gives an empty
                    // string.
                    var stringShipmentDate = jobShipment.ShipmentDate?.ToString("dd/MM/yyyy", System.Globalization.CultureInfo.InvariantCulture) ?? string.Empty;
                    // Air transport is written as carrier code, then flight number, a space and
                    // the date, for example "XX123" followed by the date. Without a carrier code
                    // it is empty.
                    if (jobShipment.ShipmentType.Description.Contains("Air"))
                    {
                        detailData.Transport = !string.IsNullOrEmpty(jobShipment.AirCarrier?.Code) ? $"{jobShipment.AirCarrier.Code}{jobShipment.FlightNumber} {stringShipmentDate}" : string.Empty;
                    }
                    // This check is separate from the air check. A description containing both
                    // words ends with the vessel text, because it is assigned second.
                    if (jobShipment.ShipmentType.Description.Contains("Ocean"))
                    {
                        detailData.Transport = $"{jobShipment.Vessel} {stringShipmentDate}";
                    }
                }
            }
            else
            {
                Logger.Debug(x => x.Message("About to invoke EntityLinkingService to GetAgentInventoryLinkedToJob for job reference: [{0}]", jobHeader.JobReference));
                var agentInventory = this.EntityLinkingServiceClient.GetAgentInventoryLinkedToJob(jobHeader.JobReference);
                Logger.Debug(x => x.Message("About to PopulateAgentInventoryData for job reference: [{0}]", jobHeader.JobReference));
                PopulateAgentInventoryData(agentInventory, detailData);
            }
        }

        /// <summary>
        /// A null inventory leaves the summary as the job header filled it. Master and house are
        /// always overwritten. Origin, destination, description and packages change only when still
        /// empty or zero.
        /// </summary>
        private void PopulateAgentInventoryData(IAgentInventory agentInventory, ConsolidatedSalesInvoiceChargeSummaryDetail detailData)
        {
            if (agentInventory == null)
                return;

            Logger.Debug(x => x.Message("Populating agent inventory data on ConsolidatedSalesInvoiceDetail for AgentInventoryID: [{0}]", agentInventory.Id.ToString()));
            // Prefix and master are joined with a hyphen even when either is null, giving for
            // example "-12345678".
            detailData.Master = $"{agentInventory.AirWaybillPrefix }-{agentInventory.AirWaybillMaster }";
            detailData.House = agentInventory.AirWaybillHouse;
            if (string.IsNullOrEmpty(detailData.Origin))
                detailData.Origin = this.GetLocationString(agentInventory.Origin);
            if (string.IsNullOrEmpty(detailData.Destination))
                detailData.Destination = this.GetLocationString(agentInventory.Destination);
            if (detailData.Packages == 0 && agentInventory.PiecesExpected != null)
                detailData.Packages = agentInventory.PiecesExpected.Value;
            if (string.IsNullOrEmpty(detailData.Description))
                detailData.Description = agentInventory.GoodsDescription;
            string stringFlightDate = agentInventory.FlightDate?.ToString("dd/MM/yyyy", System.Globalization.CultureInfo.InvariantCulture) ?? string.Empty;
            if (!string.IsNullOrEmpty(agentInventory.Carrier?.Code))
            {
                detailData.Transport = $"{agentInventory.Carrier.Code}{agentInventory.FlightNumber} {stringFlightDate}";
            }
        }

        /// <summary>
        /// This overload formats an inventory location as the name followed by the IATA code in
        /// brackets. That order is the reverse of the id-based overload below.
        /// </summary>
        private string GetLocationString(IUnLocationLookup locationLookup)
        {
            if (locationLookup == null)
                return string.Empty;
            if (string.IsNullOrEmpty(locationLookup.IataPortCode))
                return $"{locationLookup.Name}";
            return $"{locationLookup.Name} [{locationLookup.IataPortCode}]";
        }

        /// <summary>
        /// Looks the location up by id through a filter string. It prefers the IATA code, then the
        /// ocean port code, and otherwise uses the name alone. For example, a location with only an
        /// ocean code "ABC" and name "Port" gives "[ABC] Port".
        /// </summary>
        private string GetLocationString(Guid? locationId)
        {
            if (!locationId.HasValue)
                return string.Empty;
            var location = m_LookupService.GetSingleLookup<IUnLocationLookup>(string.Format("Id = '{0}'", locationId.Value));
            if (location == null)
                return string.Empty;
            if (string.IsNullOrEmpty(location.IataPortCode))
            {
                if (string.IsNullOrEmpty(location.OceanPortCode))
                    return $"{location.Name}";
                return $"[{location.OceanPortCode}] {location.Name}";
            }
            return $"[{location.IataPortCode}] {location.Name}";
        }

        /// <summary>
        /// A missing id gives an empty name; otherwise the CRM account's Name is returned.
        /// </summary>
        private string GetCrmPartyName(Guid? partyId)
        {
            if (!partyId.HasValue)
                return string.Empty;
            Logger.Debug(x => x.Message("About to invoke CrmService to GetAccount for partyId: [{0}]", partyId));
            return this.CrmServiceClient.GetAccount(m_DomainEntitiesProvider.MakeEntityIdentifier<IAccount>(partyId.Value)).Name;
        }

        /// <summary>
        /// The summary's totals are built by adding the already rounded per-charge amounts. They
        /// are therefore separate from the invoice-level totals copied in PopulateSalesInvoiceData.
        /// </summary>
        private void PopulateSummaryOfCharges(IList<IChargeLine> chargeLines, ISalesInvoice salesInvoice, ConsolidatedSalesInvoiceChargeSummaryDetail detailData)
        {
            foreach (var chargeLine in chargeLines)
            {
                Logger.Debug(x => x.Message("About to PopulateChargeLine on ConsolidatedSalesInvoiceChargeSummaryDetail for ChargeLineId: [{0}]", chargeLine.Id.ToString()));
                var chargeDetail = GetChargeLineDetail(chargeLine.Sale, detailData, salesInvoice.Currency.Code, salesInvoice.ExchangeRate);
                detailData.TotalNetAmount += chargeDetail.NetAmount;
                detailData.TotalVatAmount += chargeDetail.VatAmount;

                detailData.Charges.Add(chargeDetail);
            }
        }

        /// <summary>
        /// Net amount comes from the sale's conversion to the invoice currency and exchange rate,
        /// rounded to two places with halves away from zero. For GBP, VAT is taken as stored. Other
        /// currencies multiply VAT by the rate and round, so 12.345 at 1.1 gives 13.5795 and
        /// becomes 13.58. Missing VAT becomes 0.00.
        /// </summary>
        private ConsolidatedSalesInvoiceChargeSummaryChargeDetail GetChargeLineDetail(ISale sale, ConsolidatedSalesInvoiceChargeSummaryDetail detailData, string salesInvoiceCurrency, decimal salesInvoiceExchangeRate)
        {
            Logger.Debug(x => x.Message("Populating ChargeLine on ConsolidatedSalesInvoiceChargeSummaryDetail for SalesId: [{0}]", sale.Id.ToString()));
            return new ConsolidatedSalesInvoiceChargeSummaryChargeDetail
            {
                ChargeSummary = sale.SalesInvoiceChargeDescription,
                NetAmount = Math.Round(sale.GetNetAmountForSale(salesInvoiceCurrency, salesInvoiceExchangeRate), 2, MidpointRounding.AwayFromZero),
                VatAmount = salesInvoiceCurrency == "GBP" ? sale.VatAmount ?? 0.00m : sale.VatAmount.HasValue ? Math.Round(sale.VatAmount.Value * salesInvoiceExchangeRate, 2, MidpointRounding.AwayFromZero) : 0.00m
            };
        }

        /// <summary>
        /// Address parts are joined with line breaks and empty parts are skipped. State and
        /// postcode share one line separated by a space; when both are empty that line is a single
        /// space, which still counts as content.
        /// </summary>
        private string BuildInvoiceeAddress(ISalesInvoice salesInvoice)
        {
            Logger.Debug(x => x.Message("About to BuildInvoiceeAddress for salesInvoiceID: [{0}]", salesInvoice.Id.ToString()));
            var sb = new System.Text.StringBuilder();

            AddtoStringBuilderWithLineSpacingIfNotEmpty(salesInvoice.InvoiceeName, sb);
            AddtoStringBuilderWithLineSpacingIfNotEmpty(salesInvoice.InvoiceeLine1, sb);
            AddtoStringBuilderWithLineSpacingIfNotEmpty(salesInvoice.InvoiceeLine2, sb);
            AddtoStringBuilderWithLineSpacingIfNotEmpty(salesInvoice.InvoiceeLine3, sb);
            AddtoStringBuilderWithLineSpacingIfNotEmpty(salesInvoice.InvoiceeCity, sb);
            AddtoStringBuilderWithLineSpacingIfNotEmpty($"{salesInvoice.InvoiceeState} {salesInvoice.InvoiceePostCode}", sb);
            AddtoStringBuilderWithLineSpacingIfNotEmpty(salesInvoice.InvoiceeCountry.CountryName, sb);
            return sb.ToString();
        }

        /// <summary>
        /// A line break goes only before entries after the first, so the result has no leading or
        /// trailing blank line.
        /// </summary>
        private void AddtoStringBuilderWithLineSpacingIfNotEmpty(string stringToAppend, System.Text.StringBuilder stringBuildertoAppendTo)
        {
            if (string.IsNullOrEmpty(stringToAppend))
                return;
            if (stringBuildertoAppendTo.Length > 0)
            {
                stringBuildertoAppendTo.AppendLine();
            }
            stringBuildertoAppendTo.Append(stringToAppend);
        }

        /// <summary>
        /// The totals and invoice total are copied from the invoice itself, not summed from the
        /// charge summaries. Payment terms and currency become null when their source object is
        /// absent. Date bounds are set only when present.
        /// </summary>
        private void PopulateSalesInvoiceData(ISalesInvoice salesInvoice, ConsolidatedSalesInvoiceDetail reportData)
        {
            Logger.Debug(x => x.Message("Populating sales invoice data on ConsolidatedSalesInvoiceDetail for salesInvoiceID: [{0}]", salesInvoice.Id.ToString()));
            reportData.Invoicee = BuildInvoiceeAddress(salesInvoice);
            reportData.InvoiceeVatNumber = salesInvoice.InvoiceeVatNumber;
            reportData.InvoiceNumber = salesInvoice.InvoiceNumber;
            reportData.TaxDate = salesInvoice.TaxDate;
            reportData.AccountNumber = salesInvoice.AccountCode;
            reportData.PaymentTerms = salesInvoice.TermsOfPayment != null ? salesInvoice.TermsOfPayment.PaymentTerm : null;
            reportData.YourReference = salesInvoice.Reference;
            reportData.TotalNetAmount = salesInvoice.NetAmount;
            reportData.TotalVatAmount = salesInvoice.VatAmount;
            reportData.InvoiceTotal = salesInvoice.InvoiceTotal;
            reportData.OtherReference = salesInvoice.OtherInformation;
            reportData.Currency = salesInvoice.Currency != null ? salesInvoice.Currency.Code : null;
            if (salesInvoice.SalesCreatedFrom.HasValue)
                reportData.DateFrom = salesInvoice.SalesCreatedFrom.Value;
            if (salesInvoice.SalesCreatedTo.HasValue)
                reportData.DateTo = salesInvoice.SalesCreatedTo.Value;
        }
    }
}
