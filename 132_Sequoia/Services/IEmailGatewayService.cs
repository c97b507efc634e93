/*
 * Declares a disposable Windows Workflow exchange service that sends a CargoMessage with an id to
 * the named email queue.
 */
using System;
using System.Workflow.Activities;
using CYRETIX.Sequoia.Common;

namespace CYRETIX.Sequoia.OrchestrationEngine.Common.Services
{
  [ExternalDataExchange]
  public interface IEmailGatewayService : IDisposable
  {
    void SendMessage(CargoMessage messageToSend, string messageId, string messageQueueName);
  }
}
