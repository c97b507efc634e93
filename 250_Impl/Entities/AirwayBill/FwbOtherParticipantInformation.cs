/*
 * Describes another participant by name, file reference, an office message address and a
 * participant identification, with no logic.
 */
using System;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.AirwayBill;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;

namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.AirwayBill
{
    public class FwbOtherParticipantInformation : IFwbOtherParticipantInformation
    {
        public Guid Id { get; set; }

        public ISequoiaEntity Parent { get; set; }

        public string Name { get; set; }

        /// <summary>
        /// The office message address is split into a location lookup and two designator strings.
        /// </summary>
        public IUnLocationLookup OfficeMessageAddressAirportCityCode { get; set; }

        public string OfficeMessageAddressOfficeFunctionDesignator { get; set; }

        public string OfficeMessageAddressCompanyDesignator { get; set; }

        public string FileReference { get; set; }

        /// <summary>
        /// The participant identification likewise holds an identifier, a code and its own location
        /// lookup.
        /// </summary>
        public string ParticipantIdentificationParticipantIdentifier { get; set; }

        public string ParticipantIdentificationParticipantCode { get; set; }

        public IUnLocationLookup ParticipantIdentificationAirportCityCode { get; set; }
    }
}
