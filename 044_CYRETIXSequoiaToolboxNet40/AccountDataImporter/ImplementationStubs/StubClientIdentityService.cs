/*
 * Identity service whose ClientName is always an empty string.
 */
using CYRETIX.Sequoia.Common;

namespace CYRETIX.Sequoia.Toolbox.DataImportingAddin.AccountDataImporter.ImplementationStubs
{
    public class StubClientIdentityService : IClientIdentityService
    {
        public string ClientName { get { return ""; } }
    }
}
