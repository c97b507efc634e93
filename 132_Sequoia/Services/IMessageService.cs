/*
 * Declares a Windows Workflow exchange service that inflates a raw message string into an
 * IEdiMessage object.
 */
using System.Workflow.Activities;
using CYRETIX.Sequoia.EdiMessages;

namespace CYRETIX.Sequoia.OrchestrationEngine.Common.Services
{
  [ExternalDataExchange]
  public interface IMessageService
  {
    IEdiMessage InflateMessage(string messageToInflate);
  }
}
