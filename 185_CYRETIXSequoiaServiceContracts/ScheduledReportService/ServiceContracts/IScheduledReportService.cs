/*
 * Declares the WCF request-reply contract for saved search criteria, report columns, saving and
 * listing scheduled reports, their run history and downloading a report. Every operation accepts a
 * caller's flowed transaction when one is present.
 */
using System.IO;
using System.ServiceModel;
using CYRETIX.Sequoia.Service.Contracts.ScheduledReportService.DataContacts;

namespace CYRETIX.Sequoia.Service.Contracts.ScheduledReportService.ServiceContracts
{
    [ServiceContract]
    public interface IScheduledReportService
    {
        [OperationContract(IsOneWay = false)]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        GetAllSavedSearchCriteriaResponse GetAllSavedSearchCriteria(GetAllSavedSearchCriteriaRequest request);

        [OperationContract(IsOneWay = false)]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        GetScheduledReportColumnsResponse GetScheduledReportColumns(GetScheduledReportColumnsRequest request);

        /// <summary>
        /// Failed validation and missing email configuration can reach the client as the two typed
        /// faults below. No other failure is declared as a typed fault here.
        /// </summary>
        [OperationContract(IsOneWay = false)]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        [FaultContract(typeof(EmailConfigurationDoesNotExistFault))]
        [FaultContract(typeof(ScheduledReportValidationFault))]
        SaveScheduledReportsResponse SaveScheduledReports(SaveScheduledReportsRequest request);

        [OperationContract(IsOneWay = false)]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        GetScheduledReportsResponse GetScheduledReports(GetScheduledReportsRequest request);

        [OperationContract(IsOneWay = false)]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        GetScheduledReportHistoryResponse GetScheduledReportHistory(GetScheduledReportHistoryRequest request);

        /// <summary>
        /// Returns the report body as a raw Stream, so the content is not wrapped in a data
        /// contract.
        /// </summary>
        [OperationContract(IsOneWay = false)]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        Stream DownloadScheduledReport(DownloadScheduledReportRequest request);
    }
}
