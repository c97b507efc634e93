/*
 * Holds an on/off switch for item favourites and a list of per-property configuration items.
 */
namespace CYRETIX.Sequoia.Common.Domain.Entities.Crm
{
  using System.Collections.Generic;

  public interface IItemFavouritesConfiguration : ISequoiaEntity, IUniqueIdentifier
  {
    bool UseItemFavourites { get; set; }
    IList<IItemFavouritesConfigurationItem> ConfigurationItems { get; set; }
  }
}
