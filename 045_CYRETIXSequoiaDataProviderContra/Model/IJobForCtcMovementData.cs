/*
 * Holds one row in the paged list of jobs available for a CTC movement, giving the job's type,
 * route, and the customer's name and short code.
 */
using System;

namespace CYRETIX.Sequoia.DataProvider.Contracts.Model
{

    public interface IJobForCtcMovementData
    {
        Guid JobHeaderId { get; set; }
        string JobType { get; set; }
        string JobReference { get; set; }
        string Origin { get; set; }
        string Destination { get; set; }
        string CustomerName { get; set; }
        string CustomerShortCode { get; set; }
    }

}
