/*
 * Toggles the finalised state of the worksheet with a given reference through the worksheet
 * service client. The client is requested from the factory on first use and then reused. Any
 * exception from the call is logged with the reference and reported to the user in an alert, and
 * nothing propagates to the caller.
 */
using System;
using System.Reflection;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Client.CdsWorksheet.Properties;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.CdsWorksheetService;

namespace CYRETIX.Sequoia.Client.CdsWorksheet.Controllers {
  class FinaliseWorksheetController : IFinaliseWorksheetController {

    private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

    private readonly IServiceClientFactory m_ServiceClientFactory;
    private readonly IMessageBoxService m_MessageBoxService;

    private ICdsWorksheetServiceClient m_CdsWorksheetServiceClient;
    private ICdsWorksheetServiceClient CdsWorksheetServiceClient
    {
      // The null-coalescing assignment creates the client on the first access and keeps it for
      // every later call.
      get { return m_CdsWorksheetServiceClient ?? (m_CdsWorksheetServiceClient = m_ServiceClientFactory.GetServiceClient<ICdsWorksheetServiceClient>()); }
    }

    public FinaliseWorksheetController(IServiceClientFactory serviceClientFactory, IMessageBoxService messageBoxService)
    {
      m_ServiceClientFactory = serviceClientFactory;
      m_MessageBoxService = messageBoxService;
    }

    public void ToggleWorksheetFinalisation(string worksheetReference)
    {
      try
      {
        CdsWorksheetServiceClient.ToggleFinalise(worksheetReference);
      }
      catch (Exception exception)
      {
        // Logged first, with the exception attached, and then shown in the alert so the user gets
        // the reference without the exception details.
        Logger.Error(x => x.Message(string.Format("Unable to finalise worksheet with reference: [{0}]. See error logs for more information", worksheetReference)).Exception(exception));
        m_MessageBoxService.Alert(Resources.CdsWorksheetCaption, Resources.CdsWorksheetMainInstruction, string.Format(Resources.CdsWorksheetMessage, worksheetReference));
      }
    }
  }
}
