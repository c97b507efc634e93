/*
 * Maps a list of Helios declaration items to domain items in source order, one element at a time.
 */
namespace CYRETIX.Sequoia.Common.Domain.BusinessLogicExtensions.CDS.Helios.Mappers
{
    #region

    using System.Collections.Generic;
    using System.Linq;

    using CYRETIX.Sequoia.Common.Domain.BusinessLogicExtensions.CDS.Helios.HeliosDeclaration;
    using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
    using CYRETIX.Sequoia.Common.Domain.Factories;

    #endregion

    public static class HeliosCdsDeclarationItemListMapper
    {
        public static IList<ICdsDeclarationItem> ToDomain(this List<HeliosCdsDeclarationItem> mapFromList, IDomainEntitiesProvider domainEntitiesProvider)
        {
            // Both a null list and an empty list give null rather than an empty list, so callers
            // must check for null.
            if (mapFromList == null || !mapFromList.Any()) return null;

            var mapToList = new List<ICdsDeclarationItem>();

            foreach (var mapFrom in mapFromList)
            {
                // A null element becomes a null entry in the result, because the item mapper
                // returns null for null input.
                mapToList.Add(HeliosCdsDeclarationItemMapper.ToDomain(mapFrom, domainEntitiesProvider));
            }

            return mapToList;
        }
    }
}
