/*
 * Maps Helios commodity additional codes to domain entities in input order through the single-item
 * mapper. Unlike the sibling list mappers it returns a concrete List, and it likewise returns
 * null, not an empty list, for null or empty input.
 */
namespace CYRETIX.Sequoia.Common.Domain.BusinessLogicExtensions.CDS.Helios.Mappers
{
  using System.Collections.Generic;
  using System.Linq;

  using Entities.Cds;
  using Factories;

  public static class HeliosCdsCommodityAdditionalCodeListMapper
  {
    public static List<ICdsCommodityAdditionalCode> ToDomain(this List<CYRETIX.Sequoia.Common.Domain.BusinessLogicExtensions.CDS.Helios.HeliosDeclaration.HeliosCdsCommodityAdditionalCode> mapFromList, IDomainEntitiesProvider domainEntitiesProvider)
    {
      if (mapFromList == null || !mapFromList.Any())
        return null;

      var mapToList = new List<ICdsCommodityAdditionalCode>();
      foreach (var mapFrom in mapFromList)
      {
        mapToList.Add(mapFrom.ToDomain(domainEntitiesProvider));
      }

      return mapToList;
    }
  }
}
