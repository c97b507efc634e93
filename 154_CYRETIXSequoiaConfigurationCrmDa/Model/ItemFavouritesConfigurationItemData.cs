/*
 * Plain settable data object behind the item-favourites interface; DataProvider fills one from
 * each configuration row and returns it through that interface.
 */
using System;
using CYRETIX.Sequoia.Configuration.DataProviders.Domain;

namespace CYRETIX.Sequoia.Configuration.Crm.DataProvider.PetaPoco.Model
{
	public class ItemFavouritesConfigurationItemData : IItemFavouritesConfigurationItemData
	{
		public Guid ItemFavouritesConfigurationId { get; set; }
		public string PropertyName { get; set; }
		public string PropertyUri { get; set; }
		public bool IsStored { get; set; }
	}
}
