/*
 * Holds the addressing and subject of a report email together with the report types attached to
 * it. AssociatedReports is not initialised here and stays null until a caller sets it.
 */
using System;
using System.Collections.Generic;

using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Crm;

namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.Crm
{
    public class CrmEmailReport : ICrmEmailReport
    {
        public Guid Id { get; set; }
        public ISequoiaEntity Parent { get; set; }
        public string EmailTo { get; set; }
        public string CarbonCopy { get; set; }
        public string BlindCarbonCopy { get; set; }
        public string Subject { get; set; }
        public IList<IReportType> AssociatedReports { get; set; }
    }

}
