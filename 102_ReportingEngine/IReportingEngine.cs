/*
 * Declares the WCF contract for submitting a report reference to print; its one-way operation
 * sends no reply or fault back to callers.
 */
using System.ServiceModel;
using CYRETIX.Sequoia.Service.Contracts.PrintClientService.Dto;

namespace CYRETIX.Sequoia.Reporting.ReportEngine
{
    [ServiceContract(Namespace = "http://Cyretix.Sequoia.ReportingEngine/2009/10")]
    public interface IReportingEngine
    {
        [OperationContract(IsOneWay = true)]
        void PrintReport(ReportReferenceDataDto reportReferenceDataDto);
    }
}
