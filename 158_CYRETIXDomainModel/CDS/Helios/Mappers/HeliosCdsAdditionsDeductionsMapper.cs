/*
 * Copies one Helios additions/deductions record into a fresh domain entity from the entities
 * provider: currency, amount, code and order. A null record yields null without creating anything,
 * which lets the list mapper keep null entries.
 */
namespace CYRETIX.Sequoia.Common.Domain.BusinessLogicExtensions.CDS.Helios.Mappers
{
  using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
  using CYRETIX.Sequoia.Common.Domain.Factories;
  
  using Ext = CYRETIX.Sequoia.Common.Domain.BusinessLogicExtensions.CDS.Helios.HeliosDeclaration;

  public static class HeliosCdsAdditionsDeductionsMapper
  {
    public static ICdsAdditionsDeductions ToDomain(this Ext.HeliosCdsAdditionsDeductions mapFrom, IDomainEntitiesProvider domainEntitiesProvider)
    {
      if (mapFrom == null)
        return null;
      var mapTo = domainEntitiesProvider.CreateSequoiaEntity<ICdsAdditionsDeductions>();
      mapTo.Currency = mapFrom.Currency;
      mapTo.Amount = mapFrom.Amount;
      mapTo.Code = mapFrom.Code;
      mapTo.Order = mapFrom.Order;
      return mapTo;
    }
  }
}
