/*
 * Groups the status history of one air waybill: five identifying strings, a piece count, an
 * optional weight and a list of detail entries, each of those entries holding its own code and
 * time.
 */
using System.Collections.Generic;

namespace CYRETIX.Sequoia.Common.Domain.Entities.Transportation
{
    public interface IFreightStatusUpdate : ISequoiaEntity, IUniqueIdentifier
    {
        string ParentEntityType { get; set; }

        string AirWaybillPrefix { get; set; }

        string AirWaybillMaster { get; set; }

        string Origin { get; set; }

        string Destination { get; set; }

        int Pieces { get; set; }

        decimal? Weight { get; set; }

        /// <summary>
        /// A settable list, so callers can replace the whole history as well as add to it.
        /// </summary>
        IList<IFreightStatusUpdateDetail> StatusUpdates { get; set; }
    }
}
