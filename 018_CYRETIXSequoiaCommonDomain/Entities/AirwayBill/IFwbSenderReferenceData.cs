/*
 * Declares sender reference data: an office location lookup with function and company designators
 * and a file reference, plus a participant identifier, code and location.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;

namespace CYRETIX.Sequoia.Common.Domain.Entities.AirwayBill
{
    public interface IFwbSenderReferenceData : ISequoiaEntity, IUniqueIdentifier
    {
        IUnLocationLookup OfficeLocation { get; set; }
        string OfficeFunctionDesignator { get; set; }
        string OfficeCompanyDesignator { get; set; }
        string OfficeFileReference { get; set; }
        string ParticipantIdentifier { get; set; }
        string ParticipantCode { get; set; }
        IUnLocationLookup ParticipantLocation { get; set; }
    }
}
