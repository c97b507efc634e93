/*
 * Copies a Helios commodity additional code's code and order into a new domain entity from the
 * entities provider. A null source returns null, and no entity is created.
 */
namespace CYRETIX.Sequoia.Common.Domain.BusinessLogicExtensions.CDS.Helios.Mappers
{
  using Entities.Cds;
  using Factories;

  using Ext = CYRETIX.Sequoia.Common.Domain.BusinessLogicExtensions.CDS.Helios.HeliosDeclaration;


  public static class HeliosCdsCommodityAdditionalCodeMapper
  {
    public static ICdsCommodityAdditionalCode ToDomain(this Ext.HeliosCdsCommodityAdditionalCode mapFrom, IDomainEntitiesProvider domainEntitiesProvider)
    {
      if (mapFrom == null)
        return null;
      var mapTo = domainEntitiesProvider.CreateSequoiaEntity<ICdsCommodityAdditionalCode>();
      mapTo.Code = mapFrom.Code;
      mapTo.Order = mapFrom.Order;
      return mapTo;
    }
  }
}
