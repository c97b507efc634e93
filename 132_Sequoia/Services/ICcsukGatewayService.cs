/*
 * Declares a disposable service, marked for Windows Workflow data exchange, that sends a plain
 * string message with an id to a named queue.
 */
using System;
using System.Workflow.Activities;

namespace CYRETIX.Sequoia.OrchestrationEngine.Common.Services
{
  [ExternalDataExchange]
  public interface ICcsukGatewayService : IDisposable
  {
    void SendMessage(string messageToSend, string messageId, string messageQueueName);
  }
}
