/*
 * Holds one ENS declaration row for JobReportData.EnsDeclarationsDataSource. ArrivalDateTime is
 * nullable, so it can be left unset.
 */
namespace CYRETIX.Sequoia.Common.Domain.Reports
{
    using System;

    public class JobReportEnsDeclarationReportData
    {
        public string LocalReferenceNumber { get; set; }

        public string Status { get; set; }

        public string MovementReferenceNumber { get; set; }

        public string ArrivalCustomsOffice { get; set; }

        public DateTime? ArrivalDateTime { get; set; }
    }
}
