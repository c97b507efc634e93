/*
 * Declares code translation in both directions, scoped by gateway, code type and message type:
 * from a pima code to a badge code, and back again.
 */
using CYRETIX.Sequoia.EdiMessages.CodeLookup;

namespace CYRETIX.Sequoia.OrchestrationEngine.Common.Services
{
  public interface ICodeLookupService
  {
    string LookupBadgeCode(string gateway, string pimaCode, CodeType codeType, string messageType);
    string LookupPima(string gateway, string code, CodeType codeType, string messageType);
  }
}
