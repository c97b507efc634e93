using CYRETIX.Sequoia.Common.Domain.Entities.AirwayBill;
using CYRETIX.Sequoia.EdiMessages.CargoImp.Fwb;

namespace CYRETIX.Sequoia.EdiMessages.Populators.Edifact.CargoImp.Cimfwb
{
  /// <summary>
  /// A FwbCoi populator.
  /// The populator populated the <see cref="CommissionInformationSegment"/> segment with a 
  /// <see cref="IFwbCommissionInformation"/> domain object.
  /// </summary>
  public class FwbCoiPopulator
  {
    internal void PopulateMessage(CommissionInformationSegment coiSegment, IFwbCommissionInformation coiDomainObject)
    {
      coiSegment.CassIndicator = coiDomainObject.CassIndicator;
      coiSegment.CommissionAmount = coiDomainObject.CassSettlementFactor;
      coiSegment.CommissionPercentage = coiDomainObject.CommissionPercentage;
    }
  }
}
