/*
 * Cancellation request fields: a local reference number, a reason and a duplicate MRN, all held as
 * strings.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;

namespace CYRETIX.Sequoia.Mpe.Cds.DataContracts.Dto
{
    public class CdsCancellationRequestDto
    {
        public string LocalReferenceNumber { get; set; }
        public string Reason { get; set; }
        public string DuplicateMrn { get; set; }
    }
}
