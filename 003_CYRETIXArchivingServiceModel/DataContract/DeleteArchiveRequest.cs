/*
 * Declares a POST request carrying a month and a year as strings, answered with how many records
 * were deleted.
 */
using ServiceStack;

namespace CYRETIX.Archiving.ServiceModel.DataContract
{
    [Route("/deleteArchiveRequest", "Post")]
    public class DeleteArchiveRequest : IReturn<DeleteArchiveResponse>
    {
        public string DeleteArchiveToMonth { get; set; }
        public string DeleteArchiveToYear { get; set; }
    }

    public class DeleteArchiveResponse
    {
        public int NumberOfRecordsDeleted { get; set; }
    }
}
