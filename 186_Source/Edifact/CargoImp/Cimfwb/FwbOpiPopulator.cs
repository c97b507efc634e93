/*
 * Maps one other participant domain object onto one OPI segment. Name and file reference are
 * always copied, while the office message address and the participant identification are added
 * only when their airport or city codes exist.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.AirwayBill;
using CYRETIX.Sequoia.EdiMessages.CargoImp.Fwb;
using CYRETIX.Common;

namespace CYRETIX.Sequoia.EdiMessages.Populators.Edifact.CargoImp.Cimfwb
{
  /// <summary>
  /// A FwbOpi populator.
  /// The populator populated the <see cref="OtherParticipantInformationSegment"/> segment with a 
  /// <see cref="IFwbOtherParticipantInformation"/> domain object.
  /// </summary>
  public class FwbOpiPopulator
  {
    internal void PopulateMessage(OtherParticipantInformationSegment opiSegment, IFwbOtherParticipantInformation opiDomainObject)
    {
      opiSegment.Name = opiDomainObject.Name;
      opiSegment.FileReference = opiDomainObject.FileReference;
      // The address is added only when its airport/city code is set; the office function and
      // company designators on their own are dropped.
      if (opiDomainObject.OfficeMessageAddressAirportCityCode != null)
      {
        opiSegment.AddOtherOfficeMessageAddress(opiDomainObject.OfficeMessageAddressAirportCityCode.IataPortCode,
                                                opiDomainObject.OfficeMessageAddressOfficeFunctionDesignator,
                                                opiDomainObject.OfficeMessageAddressCompanyDesignator);
      }

      // The identification likewise needs its airport/city code; the identifier and participant
      // code are dropped without it.
      if (opiDomainObject.ParticipantIdentificationAirportCityCode != null)
      {
        opiSegment.AddOtherParticipantIdentification(opiDomainObject.ParticipantIdentificationParticipantIdentifier,
                                                     opiDomainObject.ParticipantIdentificationParticipantCode,
                                                     opiDomainObject.ParticipantIdentificationAirportCityCode.IataPortCode);
      }

    }
  }
}
