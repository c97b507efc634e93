/*
 * Prints a report by sending the business object through the injected send-message service as a
 * "report"/"print" message that carries the report name.
 */
using CYRETIX.Sequoia.BusinessObjectModel;

namespace CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services
{
	public class PrintReportService : IPrintReportService
	{
		private readonly ISendMessageService m_SendMessageService;

		public PrintReportService(ISendMessageService sendMessageService)
		{
			m_SendMessageService = sendMessageService;
		}

		public void PrintReport(CYRETIX.Sequoia.BusinessObjectModel.CYRETIXBusinessObject reportDataSource, string reportName)
		{
			m_SendMessageService.Send(reportDataSource, "report", "print", reportName);
		}
	}
}
