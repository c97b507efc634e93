/*
 * Maps a list of Helios additional-information records to domain entities, one by one and in
 * order, through the single-item mapper.
 */
namespace CYRETIX.Sequoia.Common.Domain.BusinessLogicExtensions.CDS.Helios.Mappers
{
  using System.Collections.Generic;
  using System.Linq;

  using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
  using CYRETIX.Sequoia.Common.Domain.Factories;

  public static class HeliosCdsAdditionalInformationListMapper
  {
    public static IList<ICdsAdditionalInformation> ToDomain(this List<CYRETIX.Sequoia.Common.Domain.BusinessLogicExtensions.CDS.Helios.HeliosDeclaration.HeliosCdsAdditionalInformation> mapFromList, IDomainEntitiesProvider domainEntitiesProvider)
    {
      // A null or empty input returns null rather than an empty list, so callers must null-check
      // the result.
      if (mapFromList == null || !mapFromList.Any())
        return null;

      var mapToList = new List<ICdsAdditionalInformation>();
      foreach (var mapFrom in mapFromList)
      {
        // A null element maps to null and stays in the output as a null entry.
        mapToList.Add(mapFrom.ToDomain(domainEntitiesProvider));
      }

      return mapToList;
    }
  }
}
