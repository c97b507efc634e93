/*
 * Holds a reporting period as a start date and an end date. Nothing here checks that StartDate
 * falls before EndDate, or normalises their time parts.
 */
using System;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Declaration;

namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.Declaration
{
    public class CfspReportingPeriod : ICfspReportingPeriod
    {
        public Guid Id { get; set; }
        public ISequoiaEntity Parent { get; set; }
        public DateTime StartDate { get; set; }
        public DateTime EndDate { get; set; }
    }
}
