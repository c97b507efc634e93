/*
 * Bounds a reporting period with a required start date and end date; the interface does not relate
 * the two dates.
 */
namespace CYRETIX.Sequoia.Common.Domain.Entities.Declaration
{
    using System;

    // Entity for Reporting Period
    public interface ICfspReportingPeriod : ISequoiaEntity, IUniqueIdentifier
    {
        DateTime StartDate { get; set; }

        DateTime EndDate { get; set; }
    }
}
