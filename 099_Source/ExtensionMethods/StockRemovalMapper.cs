using System;
using CYRETIX.Common;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.CustomsWarehouse;
using CYRETIX.Sequoia.Common.Domain.Entities.Declaration;
using CYRETIX.Sequoia.Common.Domain.Entities.Identity;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.DataProvider.Contracts.Enums;
using CYRETIX.Sequoia.DataProvider.Contracts.ExtensionMethods;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.CustomsWarehousingService.ExtensionMethods
{
	internal static partial class StockRemovalMapper
	{
		private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

		#region Data Mappings

		/// <summary>
		/// The CPC fetched first by code drives both the initial state and the export mapping at
		/// the end.
		/// </summary>
		internal static IStockRemovalData ToData(this IStockRemoval stockRemoval, IStockRecordItemData parentStockItem, ICredential credential, ISequoiaEntityLookupService lookupService)
		{
			Logger.Debug(x => x.Message("About to map StockRemoval to a stock removal data object"));
			var cpcCodeLookup = lookupService.GetSingleLookup<ICpcCodeLookup>(@"Code = '{0}'", stockRemoval.CpcCode);

			IStockRemovalData data = new StockRemovalData();

			// An empty domain id is replaced by a newly generated comb Guid; any other id is kept.
			data.StockRemovalId = (stockRemoval.Id.Equals(Guid.Empty) ? GuidComb.NewComb() : stockRemoval.Id);
			// Example: DutyPaid true gives Finalised whatever the CPC; otherwise an export CPC
			// gives AwaitingExportDetails and any other CPC gives NotProcessed.
			data.RemovalState = stockRemoval.DutyPaid ? StockRemovalState.Finalised.ToId()
				                    : cpcCodeLookup.IsExport ? StockRemovalState.AwaitingExportDetails.ToId()
					                      : StockRemovalState.NotProcessed.ToId();
			data.StockItemId = parentStockItem.StockItemId;
			data.RemovalQuantity = stockRemoval.Quantity;
			data.CustomsProcedureCode = stockRemoval.CpcCode;
			data.RemovalDate = stockRemoval.DateOfRemoval;
			data.DestinationCountryId = stockRemoval.Destination == null ? (Guid?)null : stockRemoval.Destination.Id;
			data.CustomerRemovalReference = stockRemoval.CustomerRemovalReference;
			data.DutyPaid = stockRemoval.DutyPaid;
			data.NetMass = stockRemoval.NetMass;
			data.GrossMass = stockRemoval.GrossMass;
			data.Value = stockRemoval.Value;
			data.Epu = stockRemoval.Epu;
			data.EntryNumber = stockRemoval.EntryNumber;
			data.EntryDate = stockRemoval.EntryDate;
			data.MovementReferenceNumber = stockRemoval.MovementReferenceNumber;
			data.WarehouseValueCurrencyId = stockRemoval.WarehouseValueCurrency == null ? (Guid?)null : stockRemoval.WarehouseValueCurrency.Id;
			data.WarehouseValue = stockRemoval.WarehouseValue;
			// Creation stamps come from the clock and the caller's credential, while the
			// modification fields are carried over from the domain object.
			data.CreatedOn = DateTime.Now;
			data.CreatedBy = credential.UserId;
			data.ModifiedOn = stockRemoval.ModifiedOn;
			data.ModifiedBy = stockRemoval.ModifiedBy;

			// A missing or empty declaration identifier leaves DeclarationId unset.
			if (stockRemoval.DeclarationIdentifier != null && stockRemoval.DeclarationIdentifier.Id != Guid.Empty)
				data.DeclarationId = stockRemoval.DeclarationIdentifier.Id;
			data.Customer = CreateCustomerStockParty(stockRemoval.Customer);
			// Duty-paid removals are finalised now and return early, skipping the export mapper,
			// so their export fields are kept as given.
			if (stockRemoval.DutyPaid)
			{
				data.TimeFinalised = DateTime.Now;
				return data;
			}

			// For other removals, an export CPC with a movement reference number, or with EPU,
			// entry number and entry date all set, becomes Finalised with the current time. An
			// export CPC missing these stays AwaitingExportDetails, and a non-export CPC keeps
			// NotProcessed and has those four export fields cleared.
			var exportPropertyMapper = new StockRemovalExportPropertyMapper();
			exportPropertyMapper.SetRemovalExportProperties(cpcCodeLookup, data);

			return data;
		}

		/// <summary>
		/// Copies matching properties, generates a comb Guid when the party id is empty, and sets
		/// CountryId only when a country is attached.
		/// </summary>
		private static IStockPartyData CreateCustomerStockParty(IStockParty stockParty)
		{
			var stockPartyData = new StockPartyData();
			stockPartyData.InjectFrom(stockParty);
			stockPartyData.StockPartyId = stockParty.Id == Guid.Empty ? GuidComb.NewComb() : stockParty.Id;
			if (stockParty.Country != null)
				stockPartyData.CountryId = stockParty.Country.Id;
			return stockPartyData;
		}

		#endregion Data Mappings

		#region Domain Mappings

		/// <summary>
		/// Converts a data IStockRemovalData object to a domain IStockRemoval object
		/// </summary>
		/// <param name="data"></param>
		/// <param name="domainEntitiesProvider"></param>
		/// <param name="lookupService"></param>
		/// <returns></returns>
		internal static IStockRemoval ToDomain(this IStockRemovalData data, IDomainEntitiesProvider domainEntitiesProvider, ISequoiaEntityLookupService lookupService)
		{
			var domain = domainEntitiesProvider.CreateSequoiaEntity<IStockRemoval>(data.StockRemovalId);
			domain.InjectFrom(data);

			// These properties are named differently on the two sides, so they are copied by hand
			// after injection.
			domain.CpcCode = data.CustomsProcedureCode;
			domain.ExceptionDetail = data.ExceptionMessage;
			domain.DateOfRemoval = data.RemovalDate;
			domain.Quantity = data.RemovalQuantity;
			domain.StockRemovalReference = data.StockReferenceNumber;
			domain.FinalisationTime = data.TimeFinalised;
			if (data.Customer != null)
				domain.Customer = data.Customer.ToDomain(domainEntitiesProvider, lookupService);
			// Destination and State are looked up unconditionally, unlike the nullable ids further
			// down, which are resolved only when present.
			domain.Destination = lookupService.GetSingleLookup<ICountryLookup>(string.Format(@"Id = '{0}'", data.DestinationCountryId));
			domain.State = lookupService.GetSingleLookup<IStockRemovalStateLookup>(string.Format(@"Id = '{0}'", data.RemovalState));
			// Declaration and declaration item links are created as entity identifiers from their
			// ids rather than as loaded objects.
			if(data.DeclarationId.HasValue)
				domain.DeclarationIdentifier = domainEntitiesProvider.MakeEntityIdentifier<IGbDeclaration>(data.DeclarationId.Value);
			if(data.DeclarationItemId.HasValue)
				domain.DeclarationItemIdentifier = domainEntitiesProvider.MakeEntityIdentifier<IGbDeclarationItem>(data.DeclarationItemId.Value);
			if (data.DeclarationItemNumber.HasValue)
				domain.DeclarationItemNumber = data.DeclarationItemNumber.Value;
			if (data.WarehouseValueCurrencyId.HasValue)
				domain.WarehouseValueCurrency = lookupService.GetSingleLookup<ICurrencyLookup>(string.Format(@"Id = '{0}'", data.WarehouseValueCurrencyId.Value));
			return domain;
		}

		#endregion Domain Mappings
	}
}
