/*
 * Describes one property in the favourites configuration: its name, its URI, and whether it is
 * stored.
 */
namespace CYRETIX.Sequoia.Common.Domain.Entities.Crm
{
  public interface IItemFavouritesConfigurationItem : ISequoiaEntity, IUniqueIdentifier
  {
    string PropertyName { get; set; }
    
    string PropertyUri { get; set; }

    bool IsStored { get; set; }
  }
}
