using System;
using System.Collections.Generic;
using System.Linq;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.CustomsWarehouse;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.DataProvider.Contracts.Enums;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using CYRETIX.Sequoia.Server.Client.UserService;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.CustomsWarehousingService.ExtensionMethods
{
	internal static class StockRecordItemMapper
	{
		#region Domain Mappings

		/// <summary>
		/// The user service client is needed only for the nested event mapping, where creator ids
		/// become user names.
		/// </summary>
		internal static IStockRecordItem ToDomain(this IStockRecordItemData data, IDomainEntitiesProvider domainEntitiesProvider, ISequoiaEntityLookupService lookupService, IUserServiceClient userServiceClient)
		{
			var domain = domainEntitiesProvider.CreateSequoiaEntity<IStockRecordItem>(data.StockItemId);

			domain.InjectFrom(data);

			// Currency is resolved unconditionally; each optional id below is resolved only when
			// present, so an absent id leaves that property as creation and injection left it.
			domain.Currency = lookupService.GetSingleLookup<ICurrencyLookup>(string.Format(@"Id = '{0}'", data.CurrencyId));
			if (data.OriginCountryId.HasValue)
				domain.OriginCountry = lookupService.GetSingleLookup<ICountryLookup>(string.Format(@"Id = '{0}'", data.OriginCountryId.Value));
			if (data.DispatchCountryId.HasValue)
				domain.DispatchCountry = lookupService.GetSingleLookup<ICountryLookup>(string.Format(@"Id = '{0}'", data.DispatchCountryId.Value));
			if (data.PreferenceCodeId.HasValue)
				domain.PreferenceCode = lookupService.GetSingleLookup<IPreferenceCodeLookup>(string.Format(@"Id = '{0}'", data.PreferenceCodeId.Value));
			if (data.ValuationMethodCodeId.HasValue)
				domain.ValuationMethodCode = lookupService.GetSingleLookup<IValuationMethodLookup>(string.Format(@"Id = '{0}'", data.ValuationMethodCodeId.Value));
			if (data.ValuationAdjustmentCodeId.HasValue)
				domain.ValuationAdjustmentCode = lookupService.GetSingleLookup<IValuationAdjustmentCodeLookup>(string.Format(@"Id = '{0}'", data.ValuationAdjustmentCodeId.Value));
			if (data.VatRateId.HasValue)
				domain.VatRate = lookupService.GetSingleLookup<IVatRateLookup>(string.Format(@"Id = '{0}'", data.VatRateId.Value));
			// Only the site's ShortCode is kept, not the lookup object; this call uses the lookup
			// overload that takes the filter format and its argument separately.
			if (data.WarehouseSiteId.HasValue)
				domain.WarehouseSiteShortCode = lookupService.GetSingleLookup<IWarehouseSiteLookup>(@"Id = '{0}'", data.WarehouseSiteId).ShortCode;

			domain.Owner = data.Owner == null ? null : data.Owner.ToDomain(domainEntitiesProvider, lookupService);
			domain.Depositor = data.Depositor == null ? null : data.Depositor.ToDomain(domainEntitiesProvider, lookupService);

			// Both helpers return a new empty list for null input, so callers can enumerate these
			// collections without null checks.
			domain.StockItemAiStatements = MapStockAiStatements(data.StockItemAiStatements, domainEntitiesProvider);
			domain.StockItemDocuments = MapStockDocuments(data.StockItemDocuments, domainEntitiesProvider);

			domain.StockRemovals = data.StockRemovals == null ? null : data.StockRemovals.Select(x => x.ToDomain(domainEntitiesProvider, lookupService)).ToList();
			// Null events are turned into an empty list here, whereas null removals on the
			// previous line stay null.
			domain.StockEvents = (data.StockEvents == null ? null : data.StockEvents.Select(x => x.ToDomain(domainEntitiesProvider, lookupService, userServiceClient))
					.ToList()) ?? new List<IStockRecordEvent>();
			return domain;
		}

		/// <summary>
		/// Creates one domain document per data item, keyed by its StockItemDocumentId; Quantity is
		/// set explicitly with Convert.ToDecimal only when the data value is present.
		/// </summary>
		private static IList<IStockItemDocument> MapStockDocuments(IEnumerable<IStockItemDocumentData> stockDocuments, IDomainEntitiesProvider domainEntitiesProvider)
		{
			if (stockDocuments == null)
				return new List<IStockItemDocument>();

			IList<IStockItemDocument> result = new List<IStockItemDocument>();

			foreach (var stockItemDocumentData in stockDocuments)
			{
				var domain = domainEntitiesProvider.CreateSequoiaEntity<IStockItemDocument>(stockItemDocumentData.StockItemDocumentId);
				domain.InjectFrom(stockItemDocumentData);
				if (stockItemDocumentData.Quantity.HasValue)
					domain.Quantity = Convert.ToDecimal(stockItemDocumentData.Quantity.Value);
				result.Add(domain);
			}

			return result;
		}

		/// <summary>
		/// Same pattern as the document mapping: one entity per statement keyed by
		/// StockItemAiStatementId, with properties copied by ValueInjecter and no further
		/// conversion.
		/// </summary>
		private static IList<IStockItemAiStatement> MapStockAiStatements(IEnumerable<IStockItemAiStatementData> stockAiStatements, IDomainEntitiesProvider domainEntitiesProvider)
		{
			if (stockAiStatements == null)
				return new List<IStockItemAiStatement>();

			IList<IStockItemAiStatement> result = new List<IStockItemAiStatement>();

			foreach (var stockItemAiStatementData in stockAiStatements)
			{
				var domain = domainEntitiesProvider.CreateSequoiaEntity<IStockItemAiStatement>(stockItemAiStatementData.StockItemAiStatementId);
				domain.InjectFrom(stockItemAiStatementData);

				result.Add(domain);
			}
			return result;
		}

		#endregion Domain Mappings
	}
}
