/*
 * Declares a request carrying a month and a year as strings, answered with the count of records to
 * archive; the Route names no verb, so any verb is accepted.
 */
using ServiceStack;

namespace CYRETIX.Archiving.ServiceModel.DataContract
{
    [Route("/createArchiveRequest")]
    public class CreateArchiveRequest : IReturn<CreateArchiveResponse>
    {
        public string ArchiveToMonth { get; set; }
        public string ArchiveToYear { get; set; }
    }

    public class CreateArchiveResponse
    {
        public int TotalNumberOfRecordsToArchive { get; set; }
    }
}
