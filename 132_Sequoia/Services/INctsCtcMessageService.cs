/*
 * Declares the same inflate contract as IMessageService, but without the ExternalDataExchange
 * marking.
 */
using CYRETIX.Sequoia.EdiMessages;

namespace CYRETIX.Sequoia.OrchestrationEngine.Common.Services
{
  public interface INctsCtcMessageService
  {
    IEdiMessage InflateMessage(string messageToInflate);
  }
}
