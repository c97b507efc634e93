/*
 * Copies one Helios additional-information record into a new domain entity made by the entities
 * provider, carrying over code, description and order. A null source returns null before the
 * provider is called, so list mappers pass nulls through.
 */
namespace CYRETIX.Sequoia.Common.Domain.BusinessLogicExtensions.CDS.Helios.Mappers
{
  using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
  using CYRETIX.Sequoia.Common.Domain.Factories;

  using Ext = CYRETIX.Sequoia.Common.Domain.BusinessLogicExtensions.CDS.Helios.HeliosDeclaration;

  public static class HeliosCdsAdditionalInformationMapper
  {
    public static ICdsAdditionalInformation ToDomain(this Ext.HeliosCdsAdditionalInformation mapFrom, IDomainEntitiesProvider domainEntitiesProvider)
    {
      if (mapFrom == null)
        return null;
      var mapTo = domainEntitiesProvider.CreateSequoiaEntity<ICdsAdditionalInformation>();
      mapTo.Code = mapFrom.Code;
      mapTo.Description = mapFrom.Description;
      mapTo.Order = mapFrom.Order;
      return mapTo;
    }
  }
}
