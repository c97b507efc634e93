/*
 * Cancels a CT guarantee report for the calling user. The report and its user links are loaded,
 * and the caller is identified from the credential on the WCF operation context. If other users
 * are still linked, only the caller's link is removed. If the caller is the sole link, the
 * cancellation goes to the Helios gateway first, and only then are the link and the report
 * deleted. Both paths end by calling NotifyCancellation for the caller's link, and any exception
 * is logged with the report ID and rethrown.
 */
using System;
using System.Linq;
using System.ServiceModel;
using CYRETIX.Common.Encryption;
using CYRETIX.Common.Extensions;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.DataProvider.Contracts;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using CYRETIX.Sequoia.Server.Client.HeliosGatewayService;
using CYRETIX.Sequoia.Common.Domain;
using CYRETIX.Sequoia.Common.Domain.Entities.Identity;
using CYRETIX.Sequoia.Service.Common.Authorization;
using CYRETIX.Sequoia.Service.Common.FaultHandling;
using CYRETIX.Sequoia.Service.Common.WorkerThreadPool;
using CYRETIX.Sequoia.Service.Contracts.CtcService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.CtcService.ServiceContracts;
using CYRETIX.Sequoia.Server.Client.HeliosGatewayService.SequoiaContracts;

namespace CYRETIX.Sequoia.CtcService
{
    /// <summary>
    /// This is the concrete implementation of the CtcService
    /// </summary>
    public partial class CtcService : ICtcService
    {
        /// <summary>
        /// Will cancel the specified CT guarantee report for the user that is logged in 
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        public CancelCtGuaranteeReportResponse CancelCtGuaranteeReport(CancelCtGuaranteeReportRequest request)
        {
            try
            {
                Logger.Debug(_ => _.Message("Received request to cancel CT Guarantee Report with ID [{0}]", request.ReportId));

                // The report supplies two keys: CtcCtGuaranteeReportId is used for the user-link
                // lookup, and ReportId is used for the final report deletion.
                var report = m_DataProvider.GetCtGuaranteeReport(request.ReportId);

                Logger.Debug(_ => _.Message("Getting CtcCtGuaranteeUser links with with CtcCtGuaranteeReportId [{0}]", report.CtcCtGuaranteeReportId));
                // Links are fetched by the internal CtcCtGuaranteeReportId, not by
                // request.ReportId.
                var reportUsers = m_DataProvider.GetCtGuaranteeReportUsers(report.CtcCtGuaranteeReportId);

                Logger.Debug(_ => _.Message("Identifying logged in user link to report"));

                var credential = GetCredentialFromOperationContext(OperationContext.Current);
                // A missing credential gives a null userId, which is rejected just below; the
                // catch block then logs and rethrows that exception.
                Guid? userId = credential != null ? (Guid?)credential.UserId : null;

                if (Equals(null, userId))
                {                    
                    throw new InvalidOperationException("Could not identify logged in user");                    
                }

                // SingleOrDefault throws InvalidOperationException if the same user appears in
                // more than one link, so duplicates fail the whole request.
                var reportUser = reportUsers.SingleOrDefault(r => r.UserId == userId);

                if (Equals(null, reportUser))
                {
                    Logger.Warn(_ => _.Message("Could not find link between user [{0}] and report [{1}]", userId, request.ReportId));
                    // An unlinked caller gets the same empty response as a successful cancel, and
                    // no notification is sent.
                    return new CancelCtGuaranteeReportResponse();
                }

                Logger.Debug(_ => _.Message("Removing CtGuaranteeReportUser with user ID [{0}], CtcCtGuaranteeReportUserId [{1}]", reportUser.UserId, reportUser.CtcCtGuaranteeReportUserId));
                // When other users remain linked, only the caller's link is deleted and the report
                // survives. For example, with 3 links this deletes one, leaves 2, and never
                // contacts Helios.
                if (reportUsers.Count != 1)
                {
                    m_DataProvider.DeleteCtGuaranteeReportUser(reportUser.CtcCtGuaranteeReportUserId);
                }

                // If this user was the only one linked to the report, the report itself is cancelled and deleted
                if (reportUsers.Count == 1)
                {
                    Logger.Debug(_ => _.Message("Invoking Helios Gateway Service to cancel report"));
                    // Helios is called before anything is deleted locally, so a Helios error
                    // leaves both the link and the report in place.
                    IHeliosResult<CancelCtGuaranteeReportResult> result = HeliosGatewayServiceClient.CancelCtGuaranteeReport(request.ReportId);

                    if (result.Errors.Any())
                    {
                        // This fault is also caught by the outer catch, so it is logged as an
                        // error before reaching the client.
                        throw new FaultException<CtGuaranteeReportValidationFault>(new CtGuaranteeReportValidationFault()
                        {
                            ValidationErrors = result.Errors
                        });
                    }

                    // The link is removed before the report it points to.
                    m_DataProvider.DeleteCtGuaranteeReportUser(reportUser.CtcCtGuaranteeReportUserId);

                    Logger.Debug(_ => _.Message("Deleting report"));
                    m_DataProvider.DeleteCtGuaranteeReport(report.ReportId);

                }


                Logger.Debug(_ => _.Message("Invoking user service to dismiss notification with conversation ID [{0}]", reportUser.ConversationId));

                // Reached in both the shared-report and sole-user paths, but not when the caller
                // had no link.
                NotifyCancellation(reportUser);

                Logger.Debug(_ => _.Message("Request complete"));

                return new CancelCtGuaranteeReportResponse();
            }
            catch (Exception ex)
            {
                Logger.Error(_ => _.Message("An unexpected error occurred when while cancelling CT guarantee report with ID [{0}]", request.ReportId).Exception(ex));
                // A bare throw rethrows the original exception with its stack trace intact.
                throw;
            }
        }
    }
}
