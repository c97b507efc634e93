/*
 * Fills a customs declaration item from a removal item: identity, origin, valuation and code
 * fields come from the first removal's stock item and its associated stock item, while masses and
 * supplementary units are totals over every removal. Additional commodity codes and additional
 * procedure codes are appended to lists that are created when null, and each new entry is numbered
 * one above the highest existing order. The tariff service is queried once per item for the
 * commodity's second quantity unit, and that answer decides whether supplementary units are set.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CYRETIX.Sequoia.Common.Domain.Entities.CustomsWarehouse;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.CustomsTariffService;
using CYRETIX.Sequoia.Service.Contracts.CustomsTariffService.DataContracts;

namespace CYRETIX.Sequoia.CdsDeclarationBuilderService.BuildFromWarehouseStock
{
	public class SimplePropertyDeclarationItemBuilder : IStockRemovalCdsDeclarationItemBuilder
	{
		private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
		private readonly ICustomsTariffServiceClient m_TariffServiceClient;
		/// <summary>
		/// One logger is shared by all instances, named after the declaring type.
		/// </summary>
		private static readonly CYRETIX.Common.Logging.ILoggingService Logger = new CYRETIX.Common.Logging.LoggerFactory().GetLoggingService(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

		public SimplePropertyDeclarationItemBuilder(IDomainEntitiesProvider domainEntitiesProvider, IServiceClientFactory serviceClientFactory)
		{
			m_DomainEntitiesProvider = domainEntitiesProvider;
			// The tariff client is obtained once here and reused by every PopulateItem call.
			m_TariffServiceClient = serviceClientFactory.GetServiceClient<ICustomsTariffServiceClient>();
		}

		
		public void PopulateItem(IRemovalCdsDeclarationItem removalItem, IStockRecord associatedStockRecord, IAuthorisation authorisation)
		{
			Logger.Debug(x => x.Message("About to populate simple properties for CDS Declaration item"));
			//For Stock Records we expect 1 removal from th Removal Cds Declaration Item.
			var removal = removalItem.AssociatedRemovals.First();
			var stockItem = removal.StockItem;
			var cdsDeclarationItem = removalItem.CdsDeclarationItem;

			Logger.Debug(x => x.Message("About to populate Commodity Code for CDS Declaration item"));
			cdsDeclarationItem.CommodityCode = stockItem.CommodityCode;
			// The list must exist before MapCommodityAdditionalCode runs, since that method reads
			// and appends to it without a null check.
			if (cdsDeclarationItem.CommodityAdditionalCodes == null)
				cdsDeclarationItem.CommodityAdditionalCodes = new List<ICdsCommodityAdditionalCode>();
			MapCommodityAdditionalCode(stockItem, cdsDeclarationItem);

			Logger.Debug(x => x.Message("About to populate Procedure Code for CDS Declaration item"));
			// ProcedureCode is set only for CPCs longer than four characters, e.g. "1234567" gives
			// "1234"; shorter or empty CPCs leave any existing value untouched.
			if (!string.IsNullOrEmpty(removal.CpcCode) && removal.CpcCode.Length > 4)
			{
				cdsDeclarationItem.ProcedureCode = removal.CpcCode.Substring(0, 4);
			}
			if (cdsDeclarationItem.AdditionalProcedureCodes == null)
				cdsDeclarationItem.AdditionalProcedureCodes = new List<ICdsProcedureCode>();
			// Only a seven-character CPC yields an additional procedure code from its last three
			// characters, e.g. "1234567" gives "567".
			if (!string.IsNullOrEmpty(removal.CpcCode) && removal.CpcCode.Length == 7)
			{
				Logger.Debug(x => x.Message("About to populate Additional Procedure Code for CDS Declaration item"));
				ICdsProcedureCode code = m_DomainEntitiesProvider.CreateSequoiaEntity<ICdsProcedureCode>();
				code.Code = removal.CpcCode.Substring(4, 3);
				// DefaultIfEmpty(0) makes the first entry get order 1 instead of Max throwing on
				// an empty list.
				code.Order = cdsDeclarationItem.AdditionalProcedureCodes.Select(x => x.Order).DefaultIfEmpty(0).Max()+1;
				cdsDeclarationItem.AdditionalProcedureCodes.Add(code);
			}

			Logger.Debug(x => x.Message("About to populate Goods Description and Quota for CDS Declaration item"));
			cdsDeclarationItem.GoodsDescription = stockItem.GoodsDescription;
			cdsDeclarationItem.Quota = stockItem.QuotaOrderNumber;

			Logger.Debug(x => x.Message("About to populate properties from stockItem.AssociatedStockItem for CDS Declaration item"));
			cdsDeclarationItem.CountryOfOrigin = stockItem.AssociatedStockItem?.OriginCountry;
			cdsDeclarationItem.CountryPreferentialOrigin = stockItem.AssociatedStockItem?.CountryOfPreferentialOrigin;
			cdsDeclarationItem.Preference = stockItem.AssociatedStockItem?.PreferenceCode;

			Logger.Debug(x => x.Message("About to populate ValuationMethod and ValuationIndicators for CDS Declaration item"));
			cdsDeclarationItem.ValuationMethod = stockItem.AssociatedStockItem?.ValuationMethod;
			// Falls back to "0000" when there is no associated stock item or its indicators are
			// null or empty.
			cdsDeclarationItem.ValuationIndicators = !string.IsNullOrEmpty(stockItem.AssociatedStockItem?.ValuationIndicators) ? stockItem.AssociatedStockItem.ValuationIndicators : "0000";
			cdsDeclarationItem.ItemPriceCurrency = stockItem.AssociatedStockItem?.Currency;

			Logger.Debug(x => x.Message("About to populate properties from removalItem.AssociatedRemovals for CDS Declaration item"));
			// Removals without a mass are skipped; if none has one, the sum is 0 rather than null.
			cdsDeclarationItem.NetMass = removalItem.AssociatedRemovals.Where(x => x.NetMass.HasValue).Sum(x => x.NetMass);
			cdsDeclarationItem.GrossMass = removalItem.AssociatedRemovals.Where(x => x.GrossMass.HasValue).Sum(x => x.GrossMass);
			// When no gross mass was recorded, it is estimated as net mass times 1.2, e.g. net 50
			// gives gross 60.
			if (cdsDeclarationItem.GrossMass == 0.0m)
			{
				cdsDeclarationItem.GrossMass = cdsDeclarationItem.NetMass * 1.2m;
			}

			Logger.Debug(x => x.Message("About to check Tariff Service foro Supplementary Units for CDS Declaration item"));
			var request = new GetCommoditySupplementaryUnitsRequest { CommodityCode = cdsDeclarationItem.CommodityCode };
			var response = m_TariffServiceClient.GetCommoditySupplementaryUnits(request);
			// A null response or missing second quantity unit leaves SupplementaryUnits as it was.
			if (!string.IsNullOrEmpty(response?.CommoditySupplementaryUnits?.SecondQuantityUnits))
			{
				Logger.Debug(x => x.Message("About to populate Supplementary Units for CDS Declaration item"));
				// Supplementary units are the total quantity across all removals, not just the
				// first.
				cdsDeclarationItem.SupplementaryUnits = removalItem.AssociatedRemovals.Sum(x => x.Quantity);
			}
		}

		/// <summary>
		/// Appends up to two codes in a fixed order: "VATZ" when the associated stock item's VAT
		/// rate is "Z" in any case, then the stock item's own additional code if it is non-empty.
		/// Starting from an empty list with both present, "VATZ" gets order 1 and the stock code
		/// order 2.
		/// </summary>
		private void MapCommodityAdditionalCode(IStockRecordItem stockItem, ICdsDeclarationItem cdsDeclarationItem)
		{
			//if applicable add an additional commodity code for VAT
			if ("Z".Equals(stockItem.AssociatedStockItem?.VatRate, StringComparison.OrdinalIgnoreCase))
			{
				Logger.Debug(x => x.Message("About to populate Additional Commodity Code with  a value of 'VATZ' for CDS Declaration item"));
				var commodityAdditionalCode = m_DomainEntitiesProvider.CreateSequoiaEntity<ICdsCommodityAdditionalCode>();
				commodityAdditionalCode.Code = "VATZ";
				commodityAdditionalCode.Order = cdsDeclarationItem.CommodityAdditionalCodes.Select(x => x.Order).DefaultIfEmpty(0).Max() + 1;
				cdsDeclarationItem.CommodityAdditionalCodes.Add(commodityAdditionalCode);
			}

			if (string.IsNullOrEmpty(stockItem.CommodityAdditionalCode))
				return;

			Logger.Debug(x => x.Message("About to populate Additional Commodity Code for CDS Declaration item"));
			var additionalCommodityCode = m_DomainEntitiesProvider.CreateSequoiaEntity<ICdsCommodityAdditionalCode>();
			additionalCommodityCode.Code = stockItem.CommodityAdditionalCode;
			additionalCommodityCode.Order = cdsDeclarationItem.CommodityAdditionalCodes.Select(x => x.Order).DefaultIfEmpty(0).Max() + 1;
			cdsDeclarationItem.CommodityAdditionalCodes.Add(additionalCommodityCode);
		}
	}
}
