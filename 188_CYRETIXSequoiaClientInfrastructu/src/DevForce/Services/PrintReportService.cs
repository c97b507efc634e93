using CYRETIX.Sequoia.BusinessObjectModel;

namespace CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services
{
	public class PrintReportService : IPrintReportService
	{
		private readonly FennoVioMessageService m_SendMessageService;

		public PrintReportService(FennoVioMessageService sendMessageService)
		{
			m_SendMessageService = sendMessageService;
		}

		public void PrintReport(CYRETIX.Sequoia.BusinessObjectModel.CYRETIXBusinessObject reportDataSource, string reportName)
		{
			m_SendMessageService.Send(reportDataSource, "report", "print", reportName);
		}
	}
}
