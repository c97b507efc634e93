/*
 * One property entry in the item favourites configuration, giving the property's name and URI and
 * whether its value is stored. It is plain auto-properties with no logic.
 */
using System;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Crm;

namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.Crm
{
    public class ItemFavouritesConfigurationItem : IItemFavouritesConfigurationItem
    {
        public Guid Id { get; set; }
        public ISequoiaEntity Parent { get; set; }
        public string PropertyName { get; set; }
        public string PropertyUri { get; set; }
        public bool IsStored { get; set; }
    }

}
