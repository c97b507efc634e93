// Written for the build: the presenter TorroVikModule registers for IQueryConsignmentReportPresenter, which the module controller
// calls to print a CCS-UK query response (QueryCcsukConsignmentReportEvent); no file of the commit declares it. It fills the
// QueryConsignmentReport with the response (ConsignmentResponseReportObject, which names the logged-in user's company and
// name) and shows its print preview.
namespace CYRETIX.Sequoia.Client.TorroVik.QueryInventoryReport
{
    using System.Collections.Generic;
    using CYRETIX.Sequoia.BusinessObjectModel.CcsukInventoryQuery;
    using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;

    public class QueryConsignmentReportPresenter : IQueryConsignmentReportPresenter
    {
        private readonly IPersistenceControllerService m_PersistenceControllerService;

        public QueryConsignmentReportPresenter(IPersistenceControllerService persistenceControllerService)
        {
            m_PersistenceControllerService = persistenceControllerService;
        }

        public void PrintReport(ResponseConsignment responseConsignment)
        {
            var persistenceController = m_PersistenceControllerService.GetSharedPersistenceController();
            var report = new QueryConsignmentReport
                             {
                                 DataSource = new List<ConsignmentResponseReportObject>
                                                  {
                                                      new ConsignmentResponseReportObject(responseConsignment, persistenceController)
                                                  }
                             };
            report.ShowPreview();
        }
    }
}
