/*
 * One entry within a freight status update, with its own code, time, piece count, optional weight
 * and description.
 */
using System;

namespace CYRETIX.Sequoia.Common.Domain.Entities.Transportation
{
    public interface IFreightStatusUpdateDetail : ISequoiaEntity, IUniqueIdentifier
    {
        string Code { get; set; }

        DateTime UpdateTime { get; set; }

        int Pieces { get; set; }

        decimal? Weight { get; set; }

        string Description { get; set; }
    }
}
