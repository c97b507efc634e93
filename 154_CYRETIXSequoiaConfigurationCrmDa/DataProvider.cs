/*
 * Reads item-favourites configuration from the database through PetaPoco. Each method opens its
 * own database from the injected provider and disposes it when done. On any exception it logs an
 * error and rethrows the original exception. One method reads the UseItemFavourites flag. The
 * other loads every item-favourites configuration row and copies each one into a data object
 * returned through its interface.
 */
using System;
using System.Reflection;
using System.Linq;
using System.Collections.Generic;
using CYRETIX.Common.DataAccess.PetaPoco;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Configuration.Crm.DataProvider.PetaPoco.Model;
using CYRETIX.Sequoia.Configuration.DataProviders;
using CYRETIX.Sequoia.Configuration.DataProviders.Domain;

namespace CYRETIX.Sequoia.Configuration.Crm.DataProvider.PetaPoco
{
	public class DataProvider : ICrmConfigurationDataProvider
	{
		private readonly IDatabaseProvider m_DatabaseProvider;
		/// <summary>
		/// The static initializer runs in the context of this class, so the logger is named after
		/// DataProvider.
		/// </summary>
		private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

		public DataProvider(IDatabaseProvider databaseProvider)
		{
			m_DatabaseProvider = databaseProvider;
		}

	    public bool? AreItemFavourotesConfiguredForUse()
		{
			Logger.Debug(x => x.Message("Received request to see if item favourites is configured"));

			try
			{
				using (var database = m_DatabaseProvider.GetDatabase())
				{
					Logger.Debug(x => x.Message("Getting existing Email Configuration"));

					// SingleOrDefault gives false when the table has no rows and throws when it
					// has more than one, so one configuration row is expected.
					var useItemFavourites = database.SingleOrDefault<bool>("SELECT UseItemFavourites FROM [Declaration].[DeclarationConfiguration]");
					return useItemFavourites;
				}
			}
			catch (Exception ex)
			{
				Logger.Error(x => x.Message("Unexpected error occurred trying to fetch declaration configuration data.")
					.Exception(ex));
				// A bare throw keeps the original stack trace for the caller.
				throw;
			}
		}

		public IList<IItemFavouritesConfigurationItemData> GetConfigurationItemData()
		{
			Logger.Debug(x => x.Message("Received request to get item favourites configuration data"));
			try
			{
				using (var database = m_DatabaseProvider.GetDatabase())
				{
					// The SQL starts with WHERE, so PetaPoco builds the SELECT from the POCO's
					// table and column attributes, and this reads every row.
					var itemFavouritesConfigurationPocosAll = database.Fetch<ItemFavouritesConfigurationPoco>("WHERE 1=1");
					// An empty result gives a new empty list rather than null.
					if (itemFavouritesConfigurationPocosAll == null || !itemFavouritesConfigurationPocosAll.Any())
					{
						return new List<IItemFavouritesConfigurationItemData>();
					}

					// Each row maps one-to-one to a new data object; Cast only retypes the
					// sequence to the interface.
					var itemFavouritesConfigurationItemDatas =
						itemFavouritesConfigurationPocosAll
							.Select(itemFavouritesConfigurationPoco => new ItemFavouritesConfigurationItemData
							                                           	{
							                                           		ItemFavouritesConfigurationId = itemFavouritesConfigurationPoco.ItemFavouritesConfigurationId,
							                                           		IsStored = itemFavouritesConfigurationPoco.IsStored,
							                                           		PropertyName = itemFavouritesConfigurationPoco.PropertyName,
							                                           		PropertyUri = itemFavouritesConfigurationPoco.PropertyUri
							                                           	})
							.Cast<IItemFavouritesConfigurationItemData>()
							.ToList();
					return itemFavouritesConfigurationItemDatas;
				}
			}
			catch (Exception ex)
			{
				Logger.Error(x => x.Message("Unexpected error occurred trying to fetch item faviourites configuration data.")
					.Exception(ex));
				throw;
			}
		}
	}
}
