/*
 * Exposes badge code and PIMA code lookups as a service that can be added to the workflow runtime,
 * passing each call to a new CodeLookupImpl, so no lookup state is kept between calls.
 */
using CYRETIX.Sequoia.EdiMessages.CodeLookup;
using CYRETIX.Sequoia.OrchestrationEngine.Common.Services;
using System.Workflow.Runtime.Hosting;

namespace CYRETIX.Sequoia.OrchestrationEngine.Common.CodeLookup
{
    public class CodeLookupService : WorkflowRuntimeService, ICodeLookupService
    {
        public string LookupBadgeCode(string gateway, string pimaCode, CodeType codeType, string messageType)
        {
            // Arguments are forwarded unchanged; the result is whatever CodeLookupImpl returns.
            return new CodeLookupImpl().LookupBadgeCode(gateway, pimaCode, codeType,messageType);
        }

        public string LookupPima(string gateway, string code, CodeType codeType, string messageType)
        {
            return new CodeLookupImpl().LookupPima(gateway, code, codeType, messageType);
        }
    }
}
