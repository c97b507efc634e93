/*
 * Plain data holders for one page of job headers, where IsLastPage tells the caller whether
 * another page follows the UnassignedJobHeaders rows.
 */
namespace CYRETIX.Sequoia.Server.Client.JobService
{
    using System;
    using System.Collections.Generic;

    public class GetAvailableJobsForCtcMovementResult
    {
        public bool IsLastPage { get; set; }

        public IList<JobHeaderForCtcMovement> UnassignedJobHeaders { get; set; }
    }

    public class JobHeaderForCtcMovement
    {
        public Guid JobHeaderId { get; set; }

        public string JobType { get; set; }

        public string JobReference { get; set; }

        public string Origin { get; set; }

        public string Destination { get; set; }

        public string CustomerName { get; set; }

        public string CustomerShortCode { get; set; }
    }
}
