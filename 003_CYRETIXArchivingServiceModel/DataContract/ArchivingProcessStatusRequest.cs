/*
 * Declares a parameterless GET request whose reply reports whether archiving is running, two
 * record counters and any error messages.
 */
using System.Collections.Generic;
using ServiceStack;

namespace CYRETIX.Archiving.ServiceModel.DataContract
{
    [Route("/getArchivingProcessStatus", "Get")]
    public class ArchivingProcessStatusRequest : IReturn<ArchivingProcessStatusResponse>
    {
    }

    public class ArchivingProcessStatusResponse
    {
        /// <summary>
        /// A plain bool, so it reads false when the service leaves it unset.
        /// </summary>
        public bool IsArchiveInProgress { get; set; }
        public int NumberOfRecordsToArchive { get; set; }
        public int NumberOfRecordsArchived { get; set; }
        public IList<string> ErrorMessages { get; set; }
    }
}
