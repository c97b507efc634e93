/*
 * Builds stock removal report rows: one data provider query fetches a row per stock removal,
 * ValueInjecter copies matching properties onto a new report entity, and the code then fills in
 * declaration details. A row linked to a GB declaration and item takes its values from that
 * declaration's acceptance response. Otherwise a row linked to a CDS declaration and item takes
 * them from the CDS declaration and its latest tax notification. Declarations and notifications
 * are cached per instance by ID, and the service clients are created on first use. Duty and VAT
 * are the item's assessed amounts scaled by the share of the item's GBP value that the removal
 * represents.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using CYRETIX.Common;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
using CYRETIX.Sequoia.Common.Domain.Entities.CustomsWarehouse;
using CYRETIX.Sequoia.Common.Domain.Entities.Declaration;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.DataProvider.Contracts;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.CdsService;
using CYRETIX.Sequoia.Server.Client.DeclarationService;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.CustomsWarehousingService
{
	internal class GetStockRemovalReportImpl
	{
		/// <summary>
		/// One logger shared by every instance, named after this class.
		/// </summary>
		private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

		private readonly ICustomsWarehousingDataProvider m_DataProvider;
		private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
		private readonly IServiceClientFactory m_ServiceClientFactory;
		private readonly ISequoiaEntityLookupService m_LookupService;
		/// <summary>
		/// Caches per instance, keyed by declaration ID, so rows sharing a declaration cost one
		/// service call; a null result is cached too, so a missing declaration is not fetched
		/// again.
		/// </summary>
		private readonly IDictionary<Guid, IGbDeclaration> m_CachedDeclarations;
		private readonly IDictionary<Guid, ICdsDeclaration> m_CachedCdsDeclarations;
		private readonly IDictionary<Guid, ICdsMessageNotification> m_CachedCdsDeclarationTaxNotifications;
		private IDeclarationServiceClient m_DeclarationServiceClient;
		private ICdsDeclarationServiceClient m_CdsDeclarationServiceClient;

		/// <summary>
		/// Created on first use, so a report without GB-linked rows never asks the factory for this
		/// client.
		/// </summary>
		private IDeclarationServiceClient DeclarationServiceClient
		{
			get { return m_DeclarationServiceClient ?? (m_DeclarationServiceClient = m_ServiceClientFactory.GetServiceClient<IDeclarationServiceClient>()); }
		}

		/// <summary>
		/// Created on first use, so a report without CDS-linked rows never asks the factory for
		/// this client.
		/// </summary>
		private ICdsDeclarationServiceClient CdsDeclarationServiceClient
		{
			get { return m_CdsDeclarationServiceClient ?? (m_CdsDeclarationServiceClient = m_ServiceClientFactory.GetServiceClient<ICdsDeclarationServiceClient>()); }
		}

		internal GetStockRemovalReportImpl(ICustomsWarehousingDataProvider dataProvider, IDomainEntitiesProvider domainEntitiesProvider, IServiceClientFactory serviceClientFactory, ISequoiaEntityLookupService lookupService)
		{
			m_DataProvider = dataProvider;
			m_DomainEntitiesProvider = domainEntitiesProvider;
			m_ServiceClientFactory = serviceClientFactory;
			m_LookupService = lookupService;
			m_CachedDeclarations = new Dictionary<Guid, IGbDeclaration>();
			m_CachedCdsDeclarations = new Dictionary<Guid, ICdsDeclaration>();
			m_CachedCdsDeclarationTaxNotifications = new Dictionary<Guid, ICdsMessageNotification>();
		}

		/// <summary>
		/// Returns one report item per record the data provider returns, in the provider's order;
		/// the count can differ from the number of identifiers passed in.
		/// </summary>
		internal IList<IStockRemovalReportItem> GetStockRemovalReportItems(IEnumerable<IEntityIdentifier> stockRemovalIdentifiers)
		{
			var reportItems = new List<IStockRemovalReportItem>();

			// Count() enumerates the identifiers, and the Select below enumerates them a second
			// time.
			Logger.Debug(x => x.Message("Invoking data provider to get Stock Removal Report Items for {0} Stock Removal records", stockRemovalIdentifiers.Count()));

			var reportItemDataRecords = m_DataProvider.GetStockRemovalReportItems(stockRemovalIdentifiers.Select(x => x.Id).ToList());

			Logger.Debug(x => x.Message("Got {0} report items", reportItemDataRecords.Count));

			foreach (var reportItemDataRecord in reportItemDataRecords)
			{
				var reportItem = m_DomainEntitiesProvider.CreateSequoiaEntity<IStockRemovalReportItem>();

				MapStockRemovalReportItem(reportItem, reportItemDataRecord);

				reportItems.Add(reportItem);
			}

			return reportItems;
		}

		/// <summary>
		/// Fills one report item: copied properties first, then party names, then declaration data
		/// from at most one source.
		/// </summary>
		private void MapStockRemovalReportItem(IStockRemovalReportItem reportItemToMap, IStockRemovalReportItemData dataToMapFrom)
		{
			Logger.Debug(x => x.Message("Mapping Stock Removal Report Item for Stock Removal ID [{0}]", dataToMapFrom.StockRemovalId));

			// Runs before the explicit assignments, so they win over any value InjectFrom copied
			// into the same property.
			reportItemToMap.InjectFrom(dataToMapFrom);

			// Owner is only rebuilt when a short code exists; then a missing name gives an empty
			// string and otherwise e.g. "Acme" and "AC1" give "Acme [AC1]". Without a short code
			// the injected value stays.
			if (!String.IsNullOrEmpty(dataToMapFrom.OwnerShortCode))
			{
				reportItemToMap.Owner = String.IsNullOrEmpty(dataToMapFrom.OwnerName)
					? String.Empty
					: String.Format("{0} [{1}]", dataToMapFrom.OwnerName, dataToMapFrom.OwnerShortCode);
			}

			if (!String.IsNullOrEmpty(dataToMapFrom.DepositorShortCode))
			{
				reportItemToMap.Depositor = String.IsNullOrEmpty(dataToMapFrom.DepositorName)
					? String.Empty
					: String.Format("{0} [{1}]", dataToMapFrom.DepositorName, dataToMapFrom.DepositorShortCode);
			}

			// Destination has a different name from DestinationCountry, so it needs an explicit
			// assignment.
			reportItemToMap.StockValue = dataToMapFrom.StockValue;
			reportItemToMap.DestinationCountry = dataToMapFrom.Destination;

			// The GB declaration takes priority: when both IDs are present the CDS branch is never
			// reached.
			if (dataToMapFrom.OutOfWarehouseDeclarationId.HasValue && dataToMapFrom.DeclarationItemId.HasValue)
			{
				MapDeclarationData(reportItemToMap, dataToMapFrom);
				return;
			}

			if (dataToMapFrom.OutOfWarehouseCdsDeclarationId.HasValue && dataToMapFrom.CdsDeclarationItemId.HasValue)
			{
				MapCdsDeclarationData(reportItemToMap, dataToMapFrom);
				return;
			}

			Logger.Debug(x => x.Message("Stock Removal with ID [{0}] not associated with a Declaration or Declaration Item so not mapping Declaration data", dataToMapFrom.StockRemovalId));
		}

		/// <summary>
		/// Repeats the caller's check so the method returns quietly if called without both IDs.
		/// </summary>
		private void MapCdsDeclarationData(IStockRemovalReportItem reportItemToMap, IStockRemovalReportItemData dataToMapFrom)
		{
			if (!dataToMapFrom.OutOfWarehouseCdsDeclarationId.HasValue || !dataToMapFrom.CdsDeclarationItemId.HasValue)
			{
				return;
			}

			ICdsDeclaration cdsDeclaration;

			if (!m_CachedCdsDeclarations.TryGetValue(dataToMapFrom.OutOfWarehouseCdsDeclarationId.Value, out cdsDeclaration))
			{
				Logger.Debug(x => x.Message("Invoking CDS Declaration Service to get Declaration with ID [{0}]", dataToMapFrom.OutOfWarehouseCdsDeclarationId.Value));

				cdsDeclaration = CdsDeclarationServiceClient.GetDeclaration(m_DomainEntitiesProvider.MakeEntityIdentifier<ICdsDeclaration>(dataToMapFrom.OutOfWarehouseCdsDeclarationId.Value));

				m_CachedCdsDeclarations.Add(dataToMapFrom.OutOfWarehouseCdsDeclarationId.Value, cdsDeclaration);
			}

			// A declaration the service could not return is treated like a missing item: warn and
			// map nothing.
			var associatedItem = cdsDeclaration == null ? null : cdsDeclaration.DeclarationItems.FirstOrDefault(x => x.Id.Equals(dataToMapFrom.CdsDeclarationItemId.Value));

			if (associatedItem == null)
			{
				Logger.Warn(x => x.Message("Stock Removal with ID [{0}] not associated to any of the Declaration Items", dataToMapFrom.StockRemovalId));
				return;
			}

			reportItemToMap.Currency = cdsDeclaration.InvoiceCurrency;
			reportItemToMap.DeclarationUcr = cdsDeclaration.DeclarationUcr;
			reportItemToMap.DeclarationUcrPart = cdsDeclaration.DeclarationUcrPartNumber;
			reportItemToMap.DeclarationStatus = cdsDeclaration.DeclarationStatus.Description;
			reportItemToMap.Description = associatedItem.GoodsDescription;
			// Appends the additional procedure code with the lowest Order, if any, to the item's
			// procedure code, e.g. "AB" and "C" give "ABC"; with no additional codes it is just
			// "AB".
			var additionalProcedureCode = associatedItem.AdditionalProcedureCodes.OrderBy(x => x.Order).FirstOrDefault()?.Code;
			reportItemToMap.CustomsProcedureCode = $"{associatedItem.ProcedureCode}{additionalProcedureCode}";
			reportItemToMap.CommodityCode = associatedItem.CommodityCode;
			reportItemToMap.Origin = associatedItem.CountryOfOrigin;
			reportItemToMap.Preference = associatedItem.Preference;

			// Entry date and monetary values are only mapped once the declaration has a movement
			// reference number.
			if (!String.IsNullOrEmpty(cdsDeclaration.MovementReferenceNumber))
			{
				MapMonetaryValuesFromLatestTaxNotification(cdsDeclaration, associatedItem, reportItemToMap, dataToMapFrom);
			}
		}

		/// <summary>
		/// Maps entry date, customs value, GBP value, VAT rate and the pro-rated duty and VAT from
		/// the latest tax notification, each step returning early when its data is missing.
		/// </summary>
		private void MapMonetaryValuesFromLatestTaxNotification(ICdsDeclaration cdsDeclaration, ICdsDeclarationItem associatedItem,
																IStockRemovalReportItem reportItemToMap, IStockRemovalReportItemData dataToMapFrom)
		{
			reportItemToMap.EntryDate = cdsDeclaration.CdsAcceptanceDate;

			ICdsMessageNotification taxNotification;

			// Cached by declaration ID, so rows on the same declaration but different items share
			// one notification fetch.
			if (!m_CachedCdsDeclarationTaxNotifications.TryGetValue(cdsDeclaration.Id, out taxNotification))
			{
				Logger.Debug(x => x.Message("Invoking CDS Declaration Service to get latest Tax notification for Declaration with ID [{0}]", dataToMapFrom.OutOfWarehouseCdsDeclarationId.Value));

				taxNotification = CdsDeclarationServiceClient.GetLastTaxNotificationMessage(m_DomainEntitiesProvider.MakeEntityIdentifier<ICdsDeclaration>(cdsDeclaration.Id));

				m_CachedCdsDeclarationTaxNotifications.Add(cdsDeclaration.Id, taxNotification);
			}

			if (taxNotification == null)
			{
				Logger.Debug(x => x.Message("No TAX details exist for CDS Declaration with ID: [{0}]", cdsDeclaration.Id));
				return;
			}

			// Collects the tax lines of every item-level entry whose item number matches this
			// item; a null TaxDetails or ItemLevelTax list gives null here.
			var itemLevelTax = taxNotification.TaxDetails?.ItemLevelTax?.Where(x => x.ItemNumber == associatedItem.ItemNumber).SelectMany(x => x.TaxDetails).ToList();

			if (itemLevelTax == null || !itemLevelTax.Any())
			{
				Logger.Debug(x => x.Message("Latest TAX details contains no item tax for item number: [{0}] for CDS Declaration with ID: [{1}]", associatedItem.ItemNumber, cdsDeclaration.Id));
				return;
			}

			// Lines are split by the first letter of TypeCode, case-insensitive: "A" lines feed
			// customs value and duty, "B" lines feed VAT; other lines and those without a code are
			// ignored.
			var adValoremTax = itemLevelTax.Where(x => !String.IsNullOrEmpty(x.TypeCode) && x.TypeCode.StartsWith("A", StringComparison.OrdinalIgnoreCase)).ToList();
			var vatTax = itemLevelTax.Where(x => !String.IsNullOrEmpty(x.TypeCode) && x.TypeCode.StartsWith("B", StringComparison.OrdinalIgnoreCase)).ToList();

			// An empty list sums to zero, so this is 0 when there are no "A" lines.
			reportItemToMap.TotalCustomsValue = adValoremTax.Sum(x => x.AdValoremTaxBaseAmount);
			var gbpExchangeRate = GetExchangeRateForRemovalCurrency(dataToMapFrom, cdsDeclaration.AcceptanceDate);
			// Prefers the sale-in-warehouse value over stock value and divides by the rate, e.g.
			// 1000 at rate 1.16 gives 862.068… and rounds to 862.07.
			var removalValueInGbp = Math.Round((dataToMapFrom.SaleInWarehouseValue ?? dataToMapFrom.StockValue) / gbpExchangeRate, 2, MidpointRounding.AwayFromZero);
			reportItemToMap.DeclaredValueInGbp = removalValueInGbp;
			// Takes the rate of the first "B" line as is, or null when there is none.
			reportItemToMap.VatRate = vatTax.FirstOrDefault()?.TaxRate;

			if (associatedItem.ItemPrice == null || associatedItem.ItemPrice.Equals(decimal.Zero))
			{
				Logger.Debug(x => x.Message("Item [{0}] does not have an Item Price so cannot map Duty or VAT values for Stock Removal [{1}]", associatedItem.Id, dataToMapFrom.StockRemovalId));
				return;
			}

			// Unlike the removal rate, which becomes 1 without an acceptance date, the item price
			// rate falls back to the current date.
			var itemPriceCurrencyRate = GetExchangeRate(associatedItem.ItemPriceCurrency, cdsDeclaration.AcceptanceDate ?? DateTime.Now);
			var totalItemValueInGbp = associatedItem.ItemPrice.Value / itemPriceCurrencyRate;
			// Worked example: removal 500.00 GBP, item price 2000 at rate 1.25 gives 1600 GBP,
			// ratio 0.3125; assessed duty 320 then maps to 100.00.
			var itemPriceRemovalRatio = removalValueInGbp / totalItemValueInGbp;

			Logger.Debug(x => x.Message("Stock Removal ID [{0}] has following values: Total Removal Value: {1} Total Item Value: {2} Removal ratio calculated as {3}", dataToMapFrom.StockRemovalId, removalValueInGbp, totalItemValueInGbp, itemPriceRemovalRatio));

			reportItemToMap.Duty = Math.Round(adValoremTax.Sum(x => x.PaymentTaxAssessedAmount) * itemPriceRemovalRatio, 2, MidpointRounding.AwayFromZero);
			reportItemToMap.Vat = Math.Round(vatTax.Sum(x => x.PaymentTaxAssessedAmount) * itemPriceRemovalRatio, 2, MidpointRounding.AwayFromZero);
		}

		/// <summary>
		/// Picks the rate for the removal's currency: 1 with no date, the sale-in-warehouse
		/// currency when set, else the stock currency, else 1 with a warning.
		/// </summary>
		private decimal GetExchangeRateForRemovalCurrency(IStockRemovalReportItemData dataToMapFrom, DateTime? date)
		{
			if (date == null)
			{
				return decimal.One;
			}

			if (!String.IsNullOrEmpty(dataToMapFrom.SaleInWarehouseCurrency))
			{
				return GetExchangeRate(dataToMapFrom.SaleInWarehouseCurrency, date.Value);
			}

			if (String.IsNullOrEmpty(dataToMapFrom.StockCurrency))
			{
				Logger.Warn(x => x.Message("Could not determine currency used for stock removal with reference: [{0}]", dataToMapFrom.RemovalReference));
				return decimal.One;
			}

			return GetExchangeRate(dataToMapFrom.StockCurrency, date.Value);
		}

		/// <summary>
		/// Amounts are divided by the returned rate to reach GBP, so the rate is read as currency
		/// units per pound; GBP and any lookup miss give 1.
		/// </summary>
		private decimal GetExchangeRate(string currency, DateTime date)
		{
			if ("GBP".Equals(currency, StringComparison.OrdinalIgnoreCase))
			{
				return decimal.One;
			}

			// Single quotes are doubled before the code is put into the quoted filter text; a null
			// currency becomes an empty code.
			var escapedCurrency = (currency ?? String.Empty).Replace("'", "''");
			// The date is interpolated with DateTime's default ToString, so its text follows the
			// current culture; the lookup needs a rate whose validity window covers the date, with
			// a null ValidTo meaning open-ended.
			var exchangeRateLookup = m_LookupService.GetSingleLookup<IExchangeRateLookup>($"CurrencyCode = '{escapedCurrency}' AND ValidFrom <= '{date}' AND (ValidTo IS NULL OR ValidTo >= '{date}')");

			if (exchangeRateLookup == null)
			{
				Logger.Warn(x => x.Message("Could not establish exchange rate for currency [{0}] for date [{1}]. Removal report values may not be converted to GBP", currency, date));
				return decimal.One;
			}

			return exchangeRateLookup.Rate;
		}

		/// <summary>
		/// Same fetch, cache and item-match steps as the CDS path, but against the GB declaration
		/// service and its item list.
		/// </summary>
		private void MapDeclarationData(IStockRemovalReportItem reportItemToMap, IStockRemovalReportItemData dataToMapFrom)
		{
			if (!dataToMapFrom.OutOfWarehouseDeclarationId.HasValue || !dataToMapFrom.DeclarationItemId.HasValue)
			{
				return;
			}

			IGbDeclaration gbDeclaration;

			if (!m_CachedDeclarations.TryGetValue(dataToMapFrom.OutOfWarehouseDeclarationId.Value, out gbDeclaration))
			{
				Logger.Debug(x => x.Message("Invoking Declaration Service to get Declaration with ID [{0}]", dataToMapFrom.OutOfWarehouseDeclarationId.Value));

				gbDeclaration = DeclarationServiceClient.GetGbDeclarationById(m_DomainEntitiesProvider.MakeEntityIdentifier<IGbDeclaration>(dataToMapFrom.OutOfWarehouseDeclarationId.Value));

				m_CachedDeclarations.Add(dataToMapFrom.OutOfWarehouseDeclarationId.Value, gbDeclaration);
			}

			var associatedItem = gbDeclaration == null ? null : gbDeclaration.Items.FirstOrDefault(x => x.Id.Equals(dataToMapFrom.DeclarationItemId.Value));

			if (associatedItem == null)
			{
				Logger.Warn(x => x.Message("Stock Removal with ID [{0}] not associated to any of the Declaration Items", dataToMapFrom.StockRemovalId));
				return;
			}

			// Currency, origin and preference are read through null-conditional access, so a
			// missing code object leaves the field null.
			reportItemToMap.Currency = gbDeclaration.InvoiceAmountCurrency?.Code;
			reportItemToMap.DeclarationUcr = gbDeclaration.DeclarationUcr;
			reportItemToMap.DeclarationUcrPart = gbDeclaration.DeclarationUcrPartNumber;
			reportItemToMap.DeclarationStatus = gbDeclaration.DeclarationStatus;
			reportItemToMap.Description = associatedItem.GoodsDescription;
			reportItemToMap.CustomsProcedureCode = associatedItem.CustomsProcedureCode;
			reportItemToMap.CommodityCode = associatedItem.CommodityCode;
			reportItemToMap.Origin = associatedItem.OriginCountry?.IsoCode;
			reportItemToMap.Preference = associatedItem.PreferenceCode?.Code;

			// Response data is mapped last; if the declaration has no acceptance response for this
			// item, only the fields above are filled.
			MapDeclarationResponseData(reportItemToMap, gbDeclaration, associatedItem, dataToMapFrom);
		}

		/// <summary>
		/// Reads entry details and monetary values from the acceptance response line whose item
		/// number matches the item.
		/// </summary>
		private void MapDeclarationResponseData(IStockRemovalReportItem reportItemToMap, IGbDeclaration gbDeclaration,
												IGbDeclarationItem associatedItem, IStockRemovalReportItemData dataToMapFrom)
		{
			var associatedItemResponse = gbDeclaration.SadResponse?.SadAcceptanceResponse?.ItemResponses?.FirstOrDefault(x => x.ItemNumber.Equals(associatedItem.ItemNumber));

			if (associatedItemResponse == null)
			{
				Logger.Debug(x => x.Message("Declaration [{0}] associated with Stock Removal [{1}] has not been accepted", gbDeclaration.Id, dataToMapFrom.StockRemovalId));
				return;
			}

			reportItemToMap.Epu = gbDeclaration.SadResponse.SadAcceptanceResponse.EntryEpuNumber;
			reportItemToMap.EntryNumber = gbDeclaration.SadResponse.SadAcceptanceResponse.EntryNumber;
			// Acceptance time is preferred, with entry time used when it is null.
			reportItemToMap.EntryDate = gbDeclaration.SadResponse.SadAcceptanceResponse.AcceptanceTime ?? gbDeclaration.SadResponse.SadAcceptanceResponse.EntryTime;
			reportItemToMap.TotalCustomsValue = gbDeclaration.SadResponse.SadAcceptanceResponse.CustomsValueForDuty;
			// The declaration's invoice exchange rate, or 1 when absent, converts both the removal
			// value and the item price.
			var gbpExchangeRate = gbDeclaration.SadResponse.SadAcceptanceResponse.InvoiceExchangeRate ?? decimal.One;
			var removalValueInGbp = Math.Round((dataToMapFrom.SaleInWarehouseValue ?? dataToMapFrom.StockValue) / gbpExchangeRate, 2, MidpointRounding.AwayFromZero);
			// Uses the sale-in-warehouse value converted at the invoice rate when present, else
			// the stock-based figure above.
			reportItemToMap.DeclaredValueInGbp = dataToMapFrom.SaleInWarehouseValue == null ? removalValueInGbp : Math.Round(dataToMapFrom.SaleInWarehouseValue.Value / gbpExchangeRate, 2, MidpointRounding.AwayFromZero);

			if (associatedItem.ItemPrice == null || associatedItem.ItemPrice.Equals(decimal.Zero))
			{
				Logger.Debug(x => x.Message("Item [{0}] does not have an Item Price so cannot map Duty or VAT values for Stock Removal [{1}]", associatedItem.Id, dataToMapFrom.StockRemovalId));
				return;
			}

			// Item price and removal value share one rate, so the ratio equals the ratio of the
			// unconverted amounts, apart from rounding.
			var totalItemValueInGbp = associatedItem.ItemPrice.Value / gbpExchangeRate;
			var itemPriceRemovalRatio = removalValueInGbp / totalItemValueInGbp;

			Logger.Debug(x => x.Message("Stock Removal ID [{0}] has following values:" + Environment.NewLine + "Total Removal Value: {1}" + Environment.NewLine + "Total Item Value: {2}" + Environment.NewLine + "Removal ratio calculated as {3}", dataToMapFrom.StockRemovalId, removalValueInGbp, totalItemValueInGbp, itemPriceRemovalRatio));

			// Missing duty or VAT in the response maps to 0 rather than null.
			reportItemToMap.Duty = associatedItemResponse.CustomsDuty == null ? decimal.Zero : Math.Round(associatedItemResponse.CustomsDuty.Value * itemPriceRemovalRatio, 2, MidpointRounding.AwayFromZero);
			reportItemToMap.Vat = associatedItemResponse.VatPayable == null ? decimal.Zero : Math.Round(associatedItemResponse.VatPayable.Value * itemPriceRemovalRatio, 2, MidpointRounding.AwayFromZero);

			// VAT rate is payable over value as a percentage to one decimal place, e.g. 40 over
			// 200 gives 20.0; it is left unset if either is missing.
			if (associatedItemResponse.VatPayable != null && associatedItemResponse.ValueForVat != null)
			{
				reportItemToMap.VatRate = Math.Round(associatedItemResponse.VatPayable.Value / associatedItemResponse.ValueForVat.Value * 100, 1, MidpointRounding.AwayFromZero);
			}
		}
	}
}
