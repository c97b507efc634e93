/*
 * Configures one report email: the recipient, copy and blind-copy strings, a subject, and the list
 * of report types tied to it.
 */
using System;
using System.Collections.Generic;

namespace CYRETIX.Sequoia.DataProvider.Contracts.Model
{
    public interface ICrmEmailReportData
    {
        Guid CrmEmailReportId { get; set; }

        string EmailTo { get; set; }

        string CarbonCopy { get; set; }

        string BlindCarbonCopy { get; set; }

        string Subject { get; set; }

        IList<IReportTypeData> AssociatedReports { get; set; }
    }
}
