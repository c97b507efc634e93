/*
 * Builds the printable data for a sales invoice report from an ISalesInvoice, its job costing
 * header, and the parent record (job, shipment, consolidation, agent inventory or Quanebex
 * inventory) that the entity linking service ties to that header. GetReportData drives everything:
 * it copies the invoice fields, fills shipper, route and transport fields from the parent, adds
 * one charge row per charge line while collecting their charge codes, then chooses the report
 * title. IsDutyVatInvoice and m_InvoiceChargeCodesList are mutable state that is reset at the
 * start of each call and carried from the charge step to the title step, so calls on one instance
 * share it. Service clients are created from the factory on first use and then cached for the life
 * of the instance.
 */
#region

using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Text;

using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.Domain.BusinessLogicExtensions.JobCosting;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Consolidation;
using CYRETIX.Sequoia.Common.Domain.Entities.Crm;
using CYRETIX.Sequoia.Common.Domain.Entities.AgentInventory;
using CYRETIX.Sequoia.Common.Domain.Entities.Quanebex;
using CYRETIX.Sequoia.Common.Domain.Entities.Job;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.JobCosting;
using CYRETIX.Sequoia.Common.Domain.Entities.Shipment;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Common.Domain.Reports;
using CYRETIX.Sequoia.DataProvider.Contracts;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.Shipment;
using CYRETIX.Sequoia.Server.Client.AgentInventoryService;
using CYRETIX.Sequoia.Server.Client.ConfigurationService;
using CYRETIX.Sequoia.Server.Client.ConsolidationService;
using CYRETIX.Sequoia.Server.Client.CrmService;
using CYRETIX.Sequoia.Server.Client.QuanebexService;
using CYRETIX.Sequoia.Server.Client.EntityLinkingService;
using CYRETIX.Sequoia.Server.Client.JobService;

#endregion

namespace CYRETIX.Sequoia.JobCostingService.SalesInvoiceImplementation
{
	public class SalesInvoiceReportDataImpl
	{

		#region Fields

		private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

		private readonly ISequoiaEntityLookupService m_LookupService;

		private readonly IJobCostingDataProvider m_JobCostingDataProvider;

		private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;

		private readonly IServiceClientFactory m_ServiceClientFactory;

		/// <summary>
		/// Left null until the matching property below first asks the factory for a client.
		/// </summary>
		private IEntityLinkingServiceClient m_EntityLinkingServiceClient;

		private IJobServiceClient m_JobServiceClient;

		private ICrmServiceClient m_CrmServiceClient;

		private IShipmentServiceClient m_ShipmentServiceClient;

		private IConsolidationServiceClient m_ConsolidationServiceClient;

		private IAgentInventoryServiceClient m_AgentInventoryServiceClient;

		private IQuanebexServiceClient m_QuanebexServiceClient;

		private IJobCostingConfigurationServiceClient m_JobCostingConfigurationServiceClient;

		#endregion

		#region properties

		/// <summary>
		/// Each of these properties creates its client on first access and returns the cached field
		/// afterwards, so a client is only created when a code path needs it.
		/// </summary>
		private IEntityLinkingServiceClient EntityLinkingServiceClient
		{
			get { return m_EntityLinkingServiceClient ?? (m_EntityLinkingServiceClient = m_ServiceClientFactory.GetServiceClient<IEntityLinkingServiceClient>()); }
		}

		private IJobServiceClient JobServiceClient
		{
			get { return m_JobServiceClient ?? (m_JobServiceClient = m_ServiceClientFactory.GetServiceClient<IJobServiceClient>()); }
		}

		private IShipmentServiceClient ShipmentServiceClient
		{
			get { return m_ShipmentServiceClient ?? (m_ShipmentServiceClient = m_ServiceClientFactory.GetServiceClient<IShipmentServiceClient>()); }
		}

		private IConsolidationServiceClient ConsolidationServiceClient
		{
			get { return m_ConsolidationServiceClient ?? (m_ConsolidationServiceClient = m_ServiceClientFactory.GetServiceClient<IConsolidationServiceClient>()); }
		}

		private ICrmServiceClient CrmServiceClient
		{
			get { return m_CrmServiceClient ?? (m_CrmServiceClient = m_ServiceClientFactory.GetServiceClient<ICrmServiceClient>()); }
		}

		private IAgentInventoryServiceClient AgentInventoryServiceClient
		{
			get { return m_AgentInventoryServiceClient ?? (m_AgentInventoryServiceClient = m_ServiceClientFactory.GetServiceClient<IAgentInventoryServiceClient>()); }
		}

		private IQuanebexServiceClient QuanebexServiceClient
		{
			get { return m_QuanebexServiceClient ?? (m_QuanebexServiceClient = m_ServiceClientFactory.GetServiceClient<IQuanebexServiceClient>()); }
		}

		private IJobCostingConfigurationServiceClient JobCostingConfigurationServiceClient
		{
			get { return m_JobCostingConfigurationServiceClient ?? (m_JobCostingConfigurationServiceClient = m_ServiceClientFactory.GetServiceClient<IJobCostingConfigurationServiceClient>()); }
		}

		/// <summary>
		/// Set to true only by SetReportTitle. GetReportData reads it to decide whether to replace
		/// the payment terms. Because it is public, a caller can read it after GetReportData
		/// returns.
		/// </summary>
		public bool IsDutyVatInvoice { get; set; }

		#endregion

		#region Constructors and Destructors

		public SalesInvoiceReportDataImpl(IDomainEntitiesProvider domainEntitiesProvider, 
		                                  IServiceClientFactory serviceClientFactory,
		                                  ISequoiaEntityLookupService lookupService,
		                                  IJobCostingDataProvider jobCostingDataProvider)
		{
			m_DomainEntitiesProvider = domainEntitiesProvider;
			m_ServiceClientFactory = serviceClientFactory;
			m_LookupService = lookupService;
			m_JobCostingDataProvider = jobCostingDataProvider;
			IsDutyVatInvoice = false;
		}

		/// <summary>
		/// Holds the charge code of every charge line on the invoice being processed, duplicates
		/// included. PopulateSummaryOfCharges fills it and SetReportTitle reads it. GetReportData
		/// clears it at the start so codes from an earlier invoice do not affect the title.
		/// </summary>
		private IList<string> m_InvoiceChargeCodesList = new List<string>();

		#endregion

		#region Public Methods and Operators

		/// <summary>
		/// A null invoice gives an empty SalesInvoiceReportData rather than null. The order of the
		/// steps below matters: the title depends on the charge codes collected by the charge step,
		/// and the Duty/VAT terms overwrite the terms already copied from the invoice.
		/// </summary>
		public SalesInvoiceReportData GetReportData(ISalesInvoice salesInvoice)
		{
			var salesReportData = new SalesInvoiceReportData();

			if(salesInvoice == null)
			{
				return salesReportData;
			}

			// Resets the per-invoice state, because the same instance can be reused for several
			// invoices.
			IsDutyVatInvoice = false;
			m_InvoiceChargeCodesList.Clear();

			PopulateSalesInvoiceData(salesInvoice, salesReportData);

			// The invoice's Parent id is the job costing header id. The linking service resolves
			// which record owns that header.
			IEntityIdentifier jobCostingHeaderIdentifier = m_DomainEntitiesProvider.MakeEntityIdentifier<IJobCostingHeader>(salesInvoice.Parent.Id);
			var jobCostingHeaderParentIdentifier = EntityLinkingServiceClient.GetParentAssociatedToJobCostingHeader(jobCostingHeaderIdentifier);

			PopulateDataFromParentRecord(jobCostingHeaderParentIdentifier, salesReportData);

			// With no charge lines the code list stays empty, and SetReportTitle then never picks
			// the Duty/VAT title.
			if(salesInvoice.ChargeLines != null && salesInvoice.ChargeLines.Any())
			{
				PopulateSummaryOfCharges(salesInvoice, salesReportData);
			}
			
			SetReportTitle(salesReportData);
			if (IsDutyVatInvoice)
			{
				SetTermsOfPaymentForDutyVatInvoice(salesInvoice, salesReportData);
			}

			return salesReportData;
		}

		/// <summary>
		/// The title is "Credit Note" for a negative total. Otherwise it is "Duty/VAT Invoice" only
		/// if every charge code on the invoice is one of the enterprise's configured duty, VAT or
		/// deferment codes, and "Invoice" in all other cases.
		/// </summary>
		private void SetReportTitle(SalesInvoiceReportData reportData)
		{
			// InvoiceTotal is already a two-decimal string here, so it is parsed back to a number.
			// For example, "-12.50" gives "Credit Note" and leaves the method at the next check.
			reportData.ReportTitle = Convert.ToDouble(reportData.InvoiceTotal) < 0 ? "Credit Note" : "Invoice";

			if (Convert.ToDouble(reportData.InvoiceTotal) < 0)
			{
				return;
			}
			
			// Without an enterprise configuration the title stays "Invoice".
			var enterpriseConfig = JobCostingConfigurationServiceClient.GetEnterpriseConfiguration();
			
			if (enterpriseConfig == null)
			{
				return;
			}
			
			// A configured code counts only if it is non-empty and also exists among the charge
			// codes from the data provider.
			var validConfigChargeCodes = new List<string>();
			var chargeCodes = m_JobCostingDataProvider.GetChargeCodes();
			
			if (!string.IsNullOrEmpty(enterpriseConfig.DutyChargeCode) && chargeCodes.Any(x => x.Code == enterpriseConfig.DutyChargeCode))
			{
				validConfigChargeCodes.Add(enterpriseConfig.DutyChargeCode);
			}

			if (!string.IsNullOrEmpty(enterpriseConfig.VatChargeCode) && chargeCodes.Any(x => x.Code == enterpriseConfig.VatChargeCode))
			{
				validConfigChargeCodes.Add(enterpriseConfig.VatChargeCode);
			}

			if (!string.IsNullOrEmpty(enterpriseConfig.DefermentAdvancementChargeCode) && chargeCodes.Any(x => x.Code == enterpriseConfig.DefermentAdvancementChargeCode))
			{
				validConfigChargeCodes.Add(enterpriseConfig.DefermentAdvancementChargeCode);
			}
			
			// With no valid configured codes, or no invoice charge codes, the title stays
			// "Invoice".
			if (validConfigChargeCodes.Count == 0 ||
				m_InvoiceChargeCodesList.Count == 0)
			{
				return;
			}

			// A single invoice code outside the valid set keeps the plain title. For example, with
			// valid codes {A, B}, invoice codes {A, B, A} give the Duty/VAT title, while {A, C}
			// give "Invoice".
			if (m_InvoiceChargeCodesList.Any(x => validConfigChargeCodes.All(y => y != x)))
			{
				return;
			}
			
			reportData.ReportTitle = "Duty/VAT Invoice";
			IsDutyVatInvoice = true;
		}

		/// <summary>
		/// Replaces the payment terms with the invoicee's Duty/VAT terms from their CRM job costing
		/// defaults. If there are no defaults, no Duty/VAT term id, or the lookup finds nothing,
		/// the invoice's own terms copied earlier are kept.
		/// </summary>
		private void SetTermsOfPaymentForDutyVatInvoice(ISalesInvoice salesInvoice, SalesInvoiceReportData reportData)
		{
			var crmJobCostingDefault = m_JobCostingDataProvider.GetCrmJobCostingDefault(salesInvoice.Invoicee.Id);
			if (crmJobCostingDefault == null || !crmJobCostingDefault.TermsOfPaymentDutyVatId.HasValue)
			{
				return;
			}

			// The lookup service is queried with a filter string that matches on Id.
			var termsOfPayment = m_LookupService.GetSingleLookup<IJobCostingTermsOfPaymentLookup>(string.Format("Id = '{0}'", crmJobCostingDefault.TermsOfPaymentDutyVatId));
			if (termsOfPayment != null)
			{
				reportData.TermsOfPayment = termsOfPayment.PaymentTerm;
			}
		}

		#endregion

		#region Private Methods



		/// <summary>
		/// Chooses the service call by comparing the identifier's EntityType with the short name of
		/// each parent interface. An unmatched type fills none of the parent fields. The services
		/// take different arguments: a raw id, a rebuilt identifier, or the identifier itself.
		/// </summary>
		private void PopulateDataFromParentRecord(IEntityIdentifier jobCostingHeaderParentIdentifier, SalesInvoiceReportData reportData)
		{
			if(jobCostingHeaderParentIdentifier.EntityType == typeof(IJobHeader).Name)
			{
				Logger.Debug(x => x.Message("About to invoke JobService to Get Job for JobID: [{0}] ", jobCostingHeaderParentIdentifier.Id));
				var jobHeader = JobServiceClient.GetJob(jobCostingHeaderParentIdentifier.Id, m_DomainEntitiesProvider);
				PopulateJobHeaderData(jobHeader, reportData);
			}
			else if(jobCostingHeaderParentIdentifier.EntityType == typeof(IShipment).Name)
			{
				Logger.Debug(x => x.Message("About to invoke ShipmentService to Get Shipment for ShipmentID: [{0}] ", jobCostingHeaderParentIdentifier.Id));
				var shipment = ShipmentServiceClient.GetShipment(jobCostingHeaderParentIdentifier.Id);
				PopulateShipmentData(shipment, reportData);
			}
			else if (jobCostingHeaderParentIdentifier.EntityType == typeof(IConsolidation).Name)
			{
				Logger.Debug(x => x.Message("About to invoke ConsolidationService to Get Consolidation for ConsolidationID: [{0}] ", jobCostingHeaderParentIdentifier.Id));
				var consolidation = ConsolidationServiceClient.GetConsolidation(m_DomainEntitiesProvider.MakeEntityIdentifier<IConsolidation>(jobCostingHeaderParentIdentifier.Id));
				PopulateConsolidationData(consolidation, reportData);
			}
			else if (jobCostingHeaderParentIdentifier.EntityType == typeof(IAgentInventory).Name)
			{
				Logger.Debug(x => x.Message("About to invoke Agent Inventory service to Get Agent Inventory with ID: [{0}] ", jobCostingHeaderParentIdentifier.Id));
				var agentInventory = AgentInventoryServiceClient.GetAgentInventory(jobCostingHeaderParentIdentifier.Id);
				PopulateAgentInventoryData(agentInventory, reportData);
			}
			else if (jobCostingHeaderParentIdentifier.EntityType == typeof(IQuanebexInventory).Name)
			{
				Logger.Debug(x => x.Message("About to invoke QUANEBEX service to Get QUANEBEX Inventory with ID: [{0}] ", jobCostingHeaderParentIdentifier.Id));
				var quanebexInventory = QuanebexServiceClient.GetQuanebexInventory(jobCostingHeaderParentIdentifier);
				PopulateQuanebexInventoryData(quanebexInventory, reportData);
			}
		}

		/// <summary>
		/// Copies the invoice-level fields as display strings. Dates use dd/MM/yyyy and amounts use
		/// two decimals in invariant culture, so 1234.5 becomes "1234.50".
		/// </summary>
		private void PopulateSalesInvoiceData(ISalesInvoice salesInvoice, SalesInvoiceReportData reportData)
		{
			reportData.Invoicee = BuildInvoiceeAddress(salesInvoice);
			reportData.InvoiceeVatNumber = salesInvoice.InvoiceeVatNumber;
			reportData.InvoiceNumber = salesInvoice.InvoiceNumber;
			reportData.TaxDate = salesInvoice.TaxDate.ToString("dd/MM/yyyy", CultureInfo.InvariantCulture);
			reportData.AccountNumber = salesInvoice.AccountCode;
			reportData.TermsOfPayment = salesInvoice.TermsOfPayment.PaymentTerm;
			reportData.YourReference = salesInvoice.Reference;

			// The job costing header is fetched by the same parent id. A missing chargeable weight
			// becomes an empty string rather than "0.00".
			var jobCostingHeaderData = m_JobCostingDataProvider.GetJobCostingHeader(salesInvoice.Parent.Id);
			reportData.ChargeableWeight = jobCostingHeaderData.ChargeableWeight.HasValue ? jobCostingHeaderData.ChargeableWeight.Value.ToString("F2", CultureInfo.InvariantCulture) : string.Empty;
			reportData.NetAmount = salesInvoice.NetAmount.ToString("F2", CultureInfo.InvariantCulture);
			reportData.VatAmount = salesInvoice.VatAmount.ToString("F2", CultureInfo.InvariantCulture);
			reportData.InvoiceTotal = salesInvoice.InvoiceTotal.ToString("F2", CultureInfo.InvariantCulture);
			reportData.OtherInformation = salesInvoice.OtherInformation;
			reportData.InvoiceCurrency = salesInvoice.Currency.Code;
			reportData.ParentId = salesInvoice.Parent.Id;
		}

		/// <summary>
		/// Fills party, route and reference fields from the job. The AWB and transport fields are
		/// first cleared, then filled from the job's linked shipment, or from an agent inventory
		/// found by job reference when there is no shipment.
		/// </summary>
		private void PopulateJobHeaderData(IJobHeader jobHeader, SalesInvoiceReportData reportData)
		{
			reportData.Shipper = BuildAddress(jobHeader.ConsignorAccountId);
			reportData.Consignee = BuildAddress(jobHeader.ConsigneeAccountId);

			reportData.Origin = GetLocationString(jobHeader.OriginLocationId);
			reportData.Destination = GetLocationString(jobHeader.DestinationLocationId);

			reportData.MasterAwbBol = String.Empty;
			reportData.HouseAwbBol = String.Empty;
			reportData.SplitRef = String.Empty;

			reportData.OurReference = jobHeader.JobReference;
			reportData.TransportDetails = String.Empty;

			// A shipment id of Guid.Empty is treated the same as no shipment, so the agent
			// inventory path is taken instead.
			if(jobHeader.ShipmentId != null && jobHeader.ShipmentId != Guid.Empty)
			{
				Logger.Debug(x => x.Message("About to invoke ShipmentService to Get Shipment for ShipmentID: [{0}] ", jobHeader.ShipmentId));
				var associatedShipment = ShipmentServiceClient.GetShipment(jobHeader.ShipmentId.Value);
				if(associatedShipment != null)
				{
					reportData.MasterAwbBol = associatedShipment.Master;
					reportData.HouseAwbBol = associatedShipment.House;
					string shipmentDate = associatedShipment.ShipmentDate != null ? associatedShipment.ShipmentDate.Value.ToString("dd/MM/yyyy", CultureInfo.InvariantCulture) : string.Empty;
					// The transport type is detected by substring in the type description. If the
					// description contains both words, the Ocean branch runs last and its text
					// wins. For Air, carrier code "XY" with flight "123" gives "XY123 " followed
					// by the date, and a missing carrier code gives an empty string.
					if(associatedShipment.ShipmentType.Description.Contains("Air"))
					{
						reportData.TransportDetails = associatedShipment.AirCarrier != null && !string.IsNullOrEmpty(associatedShipment.AirCarrier.Code) ? String.Format("{0}{1} {2}", associatedShipment.AirCarrier.Code, associatedShipment.FlightNumber, shipmentDate) : String.Empty;
					}	
					if(associatedShipment.ShipmentType.Description.Contains("Ocean"))
					{
						reportData.TransportDetails = String.Format("{0} {1}", associatedShipment.Vessel, shipmentDate);
					}
				}
			}
			else if (!string.IsNullOrEmpty(jobHeader.JobReference))
			{
				Logger.Debug(x => x.Message("About to invoke AgentInventoryService to Get AgentInventory for job reference: [{0}] ", jobHeader.JobReference));
				var agentInventory = EntityLinkingServiceClient.GetAgentInventoryLinkedToJob(jobHeader.JobReference);
				PopulateAgentInventoryData(agentInventory, reportData);
			}

			// These two fields are assigned after the agent inventory step, so the job's values
			// end up in the report.
			reportData.DescriptionOfGoods = jobHeader.GoodsDescription;
			reportData.NumberOfPackages = jobHeader.Packages.HasValue ? jobHeader.Packages.Value.ToString(CultureInfo.InvariantCulture) : string.Empty;
		}

		/// <summary>
		/// Uses the same layout as the job's linked-shipment branch, but reads the parties and
		/// locations as loaded objects rather than ids. If the type is neither Air nor Ocean,
		/// TransportDetails is not assigned.
		/// </summary>
		private void PopulateShipmentData(IShipment shipment, SalesInvoiceReportData reportData)
		{
			reportData.Shipper = BuildAddress(shipment.Consignor);
			reportData.Consignee  = BuildAddress(shipment.Consignee);

			reportData.Origin  = GetLocationString(shipment.Origin);
			reportData.Destination = GetLocationString(shipment.Destination);

			reportData.MasterAwbBol = shipment.Master;
			reportData.HouseAwbBol = shipment.House;
			reportData.SplitRef = string.Empty;

			reportData.OurReference = shipment.ShipmentReference;

			string shipmentDate = shipment.ShipmentDate != null ? shipment.ShipmentDate.Value.ToString("dd/MM/yyyy", CultureInfo.InvariantCulture) : string.Empty;
			if (shipment.ShipmentType.Description.Contains("Air"))
			{
				reportData.TransportDetails = shipment.AirCarrier != null && !string.IsNullOrEmpty(shipment.AirCarrier.Code) ? String.Format("{0}{1} {2}", shipment.AirCarrier.Code, shipment.FlightNumber, shipmentDate) : String.Empty;
			}

			if (shipment.ShipmentType.Description.Contains("Ocean"))
			{
				reportData.TransportDetails = String.Format("{0} {1}", shipment.Vessel, shipmentDate);
			}

			reportData.DescriptionOfGoods = shipment.GoodsDescription;
			reportData.NumberOfPackages = shipment.Packages != null ? shipment.Packages.Value.ToString(CultureInfo.InvariantCulture) : string.Empty;
		}

		/// <summary>
		/// Consolidations have no house document, goods description or package count, so those
		/// fields are set to empty. TransportIdentity takes the place of the flight number and the
		/// departure date takes the place of the shipment date.
		/// </summary>
		private void PopulateConsolidationData(IConsolidation consolidation, SalesInvoiceReportData reportData)
		{	
			reportData.Shipper = BuildAddress(consolidation.ConsignorAccount);
			reportData.Consignee  = BuildAddress(consolidation.ConsigneeAccount);

			reportData.Origin  = GetLocationString(consolidation.OriginUnLocation);
			reportData.Destination = GetLocationString(consolidation.DestinationUnLocation);

			reportData.MasterAwbBol = consolidation.MasterDocument;
			reportData.HouseAwbBol = String.Empty;
			reportData.SplitRef = String.Empty;

			reportData.OurReference = consolidation.ConsolidationReference;

			string consDepartureDate = consolidation.DepartureDate != null ? consolidation.DepartureDate.Value.ToString("dd/MM/yyyy", CultureInfo.InvariantCulture) : string.Empty;
			if (consolidation.ConsolidationType.Description.Contains("Air"))
			{
				reportData.TransportDetails = consolidation.AirCarrier != null && !string.IsNullOrEmpty(consolidation.AirCarrier.Code) ? String.Format("{0}{1} {2}", consolidation.AirCarrier.Code, consolidation.TransportIdentity, consDepartureDate) : String.Empty;
			}

			if (consolidation.ConsolidationType.Description.Contains("Ocean"))
			{
				reportData.TransportDetails = String.Format("{0} {1}", consolidation.Vessel, consDepartureDate);
			}

			reportData.DescriptionOfGoods = string.Empty;
			reportData.NumberOfPackages = string.Empty;
		}

		/// <summary>
		/// A null inventory leaves the report unchanged. The AWB fields are always overwritten,
		/// while origin, destination, packages and goods are filled only where they are still
		/// empty, so values set earlier win.
		/// </summary>
		private void PopulateAgentInventoryData(IAgentInventory agentInventory, SalesInvoiceReportData reportData)
		{	
			if(agentInventory == null)
			{
				return;
			}
			// Joins prefix and master with a hyphen, so prefix "123" and master "45678901" give
			// "123-45678901".
			reportData.MasterAwbBol = string.Format("{0}-{1}", agentInventory.AirWaybillPrefix, agentInventory.AirWaybillMaster);
			reportData.HouseAwbBol = agentInventory.AirWaybillHouse;
			reportData.SplitRef = agentInventory.AirWaybillSplitReference;

			if(string.IsNullOrEmpty(reportData.Origin))
			{
				reportData.Origin = GetLocationString(agentInventory.Origin);
			}

			if(string.IsNullOrEmpty(reportData.Destination))
			{
				reportData.Destination = GetLocationString(agentInventory.Destination);
			}

			if(string.IsNullOrEmpty(reportData.NumberOfPackages) && agentInventory.PiecesExpected != null)
			{
				reportData.NumberOfPackages = agentInventory.PiecesExpected.Value.ToString();
			}

			if(string.IsNullOrEmpty(reportData.DescriptionOfGoods))
			{
				reportData.DescriptionOfGoods = agentInventory.GoodsDescription;
			}

			string flightDate= agentInventory.FlightDate != null ? agentInventory.FlightDate.Value.ToString("dd/MM/yyyy", CultureInfo.InvariantCulture) : string.Empty;

			// Transport details are replaced only when the carrier has a code; otherwise any
			// earlier value is kept.
			if(!string.IsNullOrEmpty(agentInventory.Carrier?.Code))
			{
				reportData.TransportDetails = string.Format("{0}{1} {2}", agentInventory.Carrier.Code, agentInventory.FlightNumber, flightDate);
			}
		}

		/// <summary>
		/// Unlike the agent inventory case, this overwrites origin, destination and goods
		/// unconditionally, since it is only called when this inventory is the parent. Package
		/// count and transport details are set only when their source values exist.
		/// </summary>
		private void PopulateQuanebexInventoryData(IQuanebexInventory quanebexInventory, SalesInvoiceReportData reportData)
		{
			if (quanebexInventory == null)
			{
				return;
			}
			reportData.MasterAwbBol = string.Format("{0}-{1}", quanebexInventory.AirWaybillPrefix, quanebexInventory.AirWaybillMaster);
			reportData.HouseAwbBol = quanebexInventory.AirWaybillHouse;
			reportData.SplitRef = quanebexInventory.AirWaybillSplitReference;

			reportData.Origin = GetLocationString(quanebexInventory.OriginLocationId);
			reportData.Destination = GetLocationString(quanebexInventory.DestinationLocationId);

			reportData.DescriptionOfGoods = quanebexInventory.GoodsDescription;

			if (quanebexInventory.PiecesExpected.HasValue)
			{
				reportData.NumberOfPackages = quanebexInventory.PiecesExpected.Value.ToString();
			}

			if (quanebexInventory.CarrierId.HasValue)
			{
				var flightDate = quanebexInventory.FlightDate != null ? quanebexInventory.FlightDate.Value.ToString("dd/MM/yyyy", CultureInfo.InvariantCulture) : string.Empty;
				// The carrier id is resolved to its code through the lookup service, which is then
				// used in the same "code+flight date" format.
				var carrier = m_LookupService.GetSingleLookup<IAirCarrierLookup>(string.Format("Id = '{0}'", quanebexInventory.CarrierId.Value));
				reportData.TransportDetails = string.Format("{0}{1} {2}", carrier.Code, quanebexInventory.FlightNumber, flightDate);
			}
		}

		/// <summary>
		/// Each line's code is recorded before its row is added. The invoice's currency code and
		/// exchange rate are passed so every row is converted the same way.
		/// </summary>
		private void PopulateSummaryOfCharges(ISalesInvoice salesInvoice, SalesInvoiceReportData reportData)
		{
			foreach (var chargeLine in salesInvoice.ChargeLines)
			{
				m_InvoiceChargeCodesList.Add(chargeLine.ChargeCode.Code);
				PopulateChargeLine(chargeLine.Sale, reportData, salesInvoice.Currency.Code, salesInvoice.ExchangeRate);
			}
		}

		/// <summary>
		/// Builds one charge row. The net amount comes from the sale's own conversion helper. The
		/// VAT amount is used as stored for GBP invoices and converted with the invoice exchange
		/// rate for any other currency. A missing VAT amount becomes an empty string.
		/// </summary>
		private void PopulateChargeLine(ISale sale, SalesInvoiceReportData reportData, string salesInvoiceCurrency, decimal salesInvoiceExchangeRate)
		{
			var saleReportData = new ChargeLineReportData
									 {
										 SummaryOfCharges = sale.SalesInvoiceChargeDescription,
									 };

			var costNetAmount = sale.GetNetAmountForSale(salesInvoiceCurrency, salesInvoiceExchangeRate);
			saleReportData.NetAmount = costNetAmount.ToString("F2", CultureInfo.InvariantCulture) ?? string.Empty;
			saleReportData.VatRate = sale.VatCode.Code;

			if (salesInvoiceCurrency == "GBP")
			{
				saleReportData.VatAmount = sale.VatAmount != null ? sale.VatAmount.Value.ToString("F2", CultureInfo.InvariantCulture) : string.Empty;	
			}
			else
			{
				// Rounds to two places with midpoints away from zero, so a VAT of 10.03 at rate
				// 1.5 gives 15.045, which becomes "15.05".
				saleReportData.VatAmount = sale.VatAmount != null ? Math.Round(sale.VatAmount.Value * salesInvoiceExchangeRate, 2, MidpointRounding.AwayFromZero).ToString("F2", CultureInfo.InvariantCulture) : string.Empty;
			}

			reportData.ChargeLines.Add(saleReportData);
		}

		/// <summary>
		/// Builds a multi-line address with one line per non-empty part. State and postcode are
		/// joined with a space, so that line is never empty and is always appended.
		/// </summary>
		private string BuildInvoiceeAddress(ISalesInvoice salesInvoice)
		{
			var invoiceeAddress = new StringBuilder();
			AddtoStringBuilderWithLineSpacingIfNotEmpty(salesInvoice.InvoiceeName, invoiceeAddress);
			AddtoStringBuilderWithLineSpacingIfNotEmpty(salesInvoice.InvoiceeLine1, invoiceeAddress);
			AddtoStringBuilderWithLineSpacingIfNotEmpty(salesInvoice.InvoiceeLine2, invoiceeAddress);
			AddtoStringBuilderWithLineSpacingIfNotEmpty(salesInvoice.InvoiceeLine3, invoiceeAddress);
			AddtoStringBuilderWithLineSpacingIfNotEmpty(salesInvoice.InvoiceeCity, invoiceeAddress);
			AddtoStringBuilderWithLineSpacingIfNotEmpty(String.Format("{0} {1}", salesInvoice.InvoiceeState, salesInvoice.InvoiceePostCode), invoiceeAddress);
			AddtoStringBuilderWithLineSpacingIfNotEmpty(salesInvoice.InvoiceeCountry.CountryName, invoiceeAddress);
			return invoiceeAddress.ToString();
		}

		/// <summary>
		/// A null id gives an empty string. Otherwise the account is fetched from the CRM service
		/// by an identifier built from the id.
		/// </summary>
		private string BuildAddress(Guid? partyId)
		{
			if(partyId == null)
			{
				return String.Empty;
			}

			IAccount partyAccount = CrmServiceClient.GetAccount(m_DomainEntitiesProvider.MakeEntityIdentifier<IAccount>(partyId.Value));
			return BuildPartyAddress(partyAccount);
		}

		/// <summary>
		/// Overload for callers that already hold the account object; a null account gives an empty
		/// string.
		/// </summary>
		private string BuildAddress(IAccount partyAccount)
		{
			if(partyAccount == null)
			{
				return String.Empty;
			}

			return BuildPartyAddress(partyAccount);
		}

		/// <summary>
		/// Starts with the account name, then uses the first invoice address, or failing that the
		/// first primary address. With neither, only the name is returned. The last line has the
		/// form "State PostCode [CountryCode]".
		/// </summary>
		private string BuildPartyAddress(IAccount partyAccount)
		{
			var partyAddress = new StringBuilder();
			AddtoStringBuilderWithLineSpacingIfNotEmpty(partyAccount.Name, partyAddress);
			var address = partyAccount.Addresses.FirstOrDefault(x => x.IsInvoice) ?? partyAccount.Addresses.FirstOrDefault(x => x.IsPrimaryAddress);

			if(address != null)
			{
				AddtoStringBuilderWithLineSpacingIfNotEmpty(address.Street1, partyAddress);
				AddtoStringBuilderWithLineSpacingIfNotEmpty(address.Street2, partyAddress);
				AddtoStringBuilderWithLineSpacingIfNotEmpty(address.Street3, partyAddress);
				AddtoStringBuilderWithLineSpacingIfNotEmpty(address.City, partyAddress);
				AddtoStringBuilderWithLineSpacingIfNotEmpty(String.Format("{0} {1} [{2}]", address.State, address.PostCode, address.CountryCode), partyAddress);
			}

			return partyAddress.ToString();
		}

		/// <summary>
		/// Skips null or empty parts and puts a line break before each part except the first, so
		/// there are no blank leading or trailing lines. For example, "A", "" and "B" give "A" and
		/// "B" on two lines.
		/// </summary>
		private void AddtoStringBuilderWithLineSpacingIfNotEmpty(string stringToAppend, StringBuilder stringBuildertoAppendTo)
		{
			if(string.IsNullOrEmpty(stringToAppend))
			{
				return;
			}

			if (stringBuildertoAppendTo.Length > 0)
			{
				stringBuildertoAppendTo.AppendLine();
			}

			stringBuildertoAppendTo.Append(stringToAppend);
		}

		/// <summary>
		/// Looks up the location by id and formats it as its name plus a bracketed code. The IATA
		/// port code is preferred, then the ocean port code, then the name alone. For example, name
		/// "X" with no IATA code and ocean code "Y" gives "X [Y]". An unknown id gives an empty
		/// string.
		/// </summary>
		private string GetLocationString(Guid? locationId)
		{
			if (locationId == null)
			{
				return String.Empty;
			}

			var location = m_LookupService.GetSingleLookup<IUnLocationLookup>(string.Format("Id = '{0}'", locationId.Value));

			if (location == null)
			{
				return String.Empty;
			}

			if (String.IsNullOrEmpty(location.IataPortCode))
			{
				if (String.IsNullOrEmpty(location.OceanPortCode))
				{
					return String.Format("{0}", location.Name);
				}
				return String.Format("{0} [{1}]", location.Name, location.OceanPortCode);
			}
			return String.Format("{0} [{1}]", location.Name, location.IataPortCode);
		}

		/// <summary>
		/// Overload for an already-loaded lookup. It only considers the IATA code and has no ocean
		/// port fallback.
		/// </summary>
		private string GetLocationString(IUnLocationLookup locationLookup)
		{
			if (locationLookup == null)
			{
				return String.Empty;
			}

			if (String.IsNullOrEmpty(locationLookup.IataPortCode))
			{
				return String.Format("{0}", locationLookup.Name);
			}

			return String.Format("{0} [{1}]", locationLookup.Name, locationLookup.IataPortCode);
		}

		#endregion

	}
}
