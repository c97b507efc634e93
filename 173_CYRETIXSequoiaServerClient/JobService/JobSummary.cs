using System;

namespace CYRETIX.Sequoia.Server.Client.JobService
{
    /// <summary>
    /// Reference of a job, as returned by GetJobSummaries
    /// </summary>
    public class JobSummary
    {
        public Guid JobHeaderId { get; set; }

        public string JobReference { get; set; }
    }
}
