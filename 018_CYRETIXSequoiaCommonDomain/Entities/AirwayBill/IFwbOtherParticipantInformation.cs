/*
 * Declares one other participant: a name, an office message address, a file reference and
 * participant identification.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;

namespace CYRETIX.Sequoia.Common.Domain.Entities.AirwayBill
{
    public interface IFwbOtherParticipantInformation : ISequoiaEntity, IUniqueIdentifier
    {
        string Name { get; set; }
        /// <summary>
        /// The office address and the participant identification each hold their own UN location
        /// lookup, so the two codes may differ.
        /// </summary>
        IUnLocationLookup OfficeMessageAddressAirportCityCode { get; set; }
        string OfficeMessageAddressOfficeFunctionDesignator { get; set; }
        string OfficeMessageAddressCompanyDesignator { get; set; }
        string FileReference { get; set; }
        string ParticipantIdentificationParticipantIdentifier { get; set; }
        string ParticipantIdentificationParticipantCode { get; set; }
        IUnLocationLookup ParticipantIdentificationAirportCityCode { get; set; }
    }
}
