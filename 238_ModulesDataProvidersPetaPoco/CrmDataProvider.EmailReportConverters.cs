/*
 * Two static converters between ICrmEmailReportData and the e-mail report pocos. The writing
 * direction chooses the ids and builds the link rows to report types. The reading direction leaves
 * the report type list empty for the caller to fill.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CYRETIX.Common;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using CYRETIX.Sequoia.DataProviders.Crm.PetaPoco.Models;

namespace CYRETIX.Sequoia.DataProviders.Crm.PetaPoco
{
    public partial class CrmDataProvider
    {
        // ReplaceEmailReports: an e-mail report of the account with a row for each report type it sends.
        private static EmailReportPoco EmailReportDataToEmailReportPocoConverter(ICrmEmailReportData emailReport, Guid accountId)
        {
            // An empty CrmEmailReportId gets a new id from GuidComb.NewComb; a non-empty one is
            // kept, so a report saved again keeps its id.
            var poco = new EmailReportPoco
            {
                EmailReportId = emailReport.CrmEmailReportId == Guid.Empty ? GuidComb.NewComb() : emailReport.CrmEmailReportId,
                AccountId = accountId,
                EmailTo = emailReport.EmailTo,
                CarbonCopy = emailReport.CarbonCopy,
                BlindCarbonCopy = emailReport.BlindCarbonCopy,
                Subject = emailReport.Subject
            };

            // This runs after the initializer, so poco.EmailReportId already holds the chosen id.
            // Each link row gets a fresh id on every call, and a null AssociatedReports gives no
            // links. For example, a report with 2 report types yields 2 link pocos that share its
            // EmailReportId.
            poco.AssociatedReports = (emailReport.AssociatedReports ?? new List<IReportTypeData>())
                .Select(x => new EmailReportAssociatedReportPoco
                {
                    EmailReportAssociatedReportId = GuidComb.NewComb(),
                    EmailReportId = poco.EmailReportId,
                    ReportTypeId = x.ReportTypeId
                }).ToList();

            return poco;
        }

        // GetEmailReports: the e-mail report of a row, its report types added by the caller.
        private static ICrmEmailReportData EmailReportPocoToICrmEmailReportDataConverter(EmailReportPoco poco)
        {
            // AssociatedReports starts as an empty list so that GetEmailReports can append one
            // type for each joined row.
            return new CrmEmailReportData
            {
                CrmEmailReportId = poco.EmailReportId,
                EmailTo = poco.EmailTo,
                CarbonCopy = poco.CarbonCopy,
                BlindCarbonCopy = poco.BlindCarbonCopy,
                Subject = poco.Subject,
                AssociatedReports = new List<IReportTypeData>()
            };
        }
    }
}
