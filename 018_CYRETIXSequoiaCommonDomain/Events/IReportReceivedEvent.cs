namespace CYRETIX.Sequoia.Common.Domain.Events
{
	using System;
	using CYRETIX.Common;

	public interface IReportReceivedEvent
	{
        /// <summary>
        /// Functionality when report is received
        /// </summary>
		event EventHandler<EventArgs<ReportInformation>> ReportReceived;
	}
}
