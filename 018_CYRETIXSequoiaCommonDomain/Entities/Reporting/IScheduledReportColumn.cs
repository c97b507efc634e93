/*
 * One selected report column; Order gives its position among the other selected columns.
 */
using CYRETIX.Sequoia.Common.Domain.Events;

namespace CYRETIX.Sequoia.Common.Domain.Entities.Reporting
{
    public interface IScheduledReportColumn : ISequoiaEntity, IUniqueIdentifier
    {
        string Name { get; set; }

        int Order { get; set; }
    }
}
