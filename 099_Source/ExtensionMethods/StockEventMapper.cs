/*
 * Turns a stored stock event record into a domain stock record event. It creates the entity for
 * the record's StockEventId and copies matching properties with ValueInjecter. It then replaces
 * the id-based fields with resolved objects: the event type and currency come from the lookup
 * service, the owner goes through the stock party mapper, and the creator id becomes a user name
 * through the user service.
 */
using System;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.CustomsWarehouse;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using CYRETIX.Sequoia.Server.Client.UserService;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.CustomsWarehousingService.ExtensionMethods
{
	internal static class StockEventMapper
	{
		#region Domain Mappings

		/// <summary>
		/// Converts a data IStockEventData object to a domain IStockRecordEvent object
		/// </summary>
		/// <param name="data"></param>
		/// <param name="domainEntitiesProvider"></param>
		/// <param name="lookupService"></param>
		/// <param name="userServiceClient"></param>
		/// <returns></returns>
		internal static IStockRecordEvent ToDomain(this IStockEventData data, IDomainEntitiesProvider domainEntitiesProvider, ISequoiaEntityLookupService lookupService, IUserServiceClient userServiceClient)
		{
			var domain = domainEntitiesProvider.CreateSequoiaEntity<IStockRecordEvent>(data.StockEventId);
			domain.InjectFrom(data);

			domain.StockRecordEventTypeLookup = lookupService.GetSingleLookup<IStockRecordEventTypeLookup>(string.Format(@"Id = '{0}'", data.StockEventTypeId));
			// Currency is resolved only for a present, non-empty id; otherwise the property keeps
			// whatever creation and injection left.
			if (data.CurrencyId.HasValue && data.CurrencyId != Guid.Empty)
				domain.Currency = lookupService.GetSingleLookup<ICurrencyLookup>(string.Format(@"Id = '{0}'", data.CurrencyId.Value));
			domain.Owner = data.Owner == null ? null : data.Owner.ToDomain(domainEntitiesProvider, lookupService);

			// CreatedBy becomes the user's name, or null when the user service returns nothing for
			// the id.
			var userInformation = userServiceClient.GetUserInformationById(data.CreatedBy);
			domain.CreatedBy = userInformation == null ? null : userInformation.UserName;
			return domain;
		}

		#endregion Domain Mappings
	}
}
