/*
 * Copies the currency code and the four collect charge amounts from a destination currency domain
 * object into the charges-in-destination-currency segment, field by field.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.AirwayBill;
using CYRETIX.Sequoia.EdiMessages.CargoImp.Fwb;

namespace CYRETIX.Sequoia.EdiMessages.Populators.Edifact.CargoImp.Cimfwb
{
  /// <summary>
  /// A FwbDalrivik populator.
  /// The populator populated the <see cref="ChargesInDestinationCurrencySegment"/> segment with a 
  /// <see cref="IFwbDestinationCurrencyCollectionCharges"/> domain object.
  /// </summary>
  public class FwbDalrivikPopulator
  {
    internal void PopulateMessage(ChargesInDestinationCurrencySegment dalrivikSegment, IFwbDestinationCurrencyCollectionCharges dalrivikDomainObject)
    {
      // DestinationCurrency is dereferenced directly, so a domain object without a currency throws
      // NullReferenceException; the caller only checks the domain object itself.
      dalrivikSegment.CurrencyCode = dalrivikDomainObject.DestinationCurrency.Code;
      dalrivikSegment.RateOfExchange = dalrivikDomainObject.RateOfExchange;
      dalrivikSegment.ChargesInDestinationCurrency = dalrivikDomainObject.ChargesInDestinationCurrency;
      dalrivikSegment.ChargesAtDestination = dalrivikDomainObject.ChargesAtDestination;
      dalrivikSegment.TotalCollectCharges = dalrivikDomainObject.TotalCollectCharges;
    }
  }
}
