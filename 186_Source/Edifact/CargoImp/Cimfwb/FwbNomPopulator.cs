using CYRETIX.Sequoia.Common.Domain.Entities.AirwayBill;
using CYRETIX.Sequoia.EdiMessages.CargoImp.Fwb;
using CYRETIX.Common;

namespace CYRETIX.Sequoia.EdiMessages.Populators.Edifact.CargoImp.Cimfwb
{
  /// <summary>
  /// A FwbNom populator.
  /// The populator populated the <see cref="NominatedHandlingPartySegment"/> segment with a 
  /// <see cref="IFwbNominatedHandlingParty"/> domain object.
  /// </summary>
  public class FwbNomPopulator
  {
    internal void PopulateMessage(NominatedHandlingPartySegment nomSegment, IFwbNominatedHandlingParty nomDomainObject)
    {
      nomSegment.Name = nomDomainObject.Name;
      nomSegment.Place = nomDomainObject.Place;
    }
  }
}
