/*
 * Identifies the sender in two parts. The office part has a location lookup, function and company
 * designators and a file reference, and the participant part has an identifier, a code and its own
 * location.
 */
using System;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.AirwayBill;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;

namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.AirwayBill
{
    public class FwbSenderReferenceData : IFwbSenderReferenceData
    {
        public Guid Id { get; set; }

        public ISequoiaEntity Parent { get; set; }

        /// <summary>
        /// Both locations are lookup objects, not code strings.
        /// </summary>
        public IUnLocationLookup OfficeLocation { get; set; }

        public string OfficeFunctionDesignator { get; set; }

        public string OfficeCompanyDesignator { get; set; }

        public string OfficeFileReference { get; set; }

        public string ParticipantIdentifier { get; set; }

        public string ParticipantCode { get; set; }

        public IUnLocationLookup ParticipantLocation { get; set; }
    }
}
