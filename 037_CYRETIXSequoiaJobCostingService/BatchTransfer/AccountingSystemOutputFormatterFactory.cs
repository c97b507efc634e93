/*
 * Picks an accounting-system output formatter by resolving the Unity registration whose name is
 * the given accounting system code.
 */
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.JobCostingService.BatchTransfer
{
    public class AccountingSystemOutputFormatterFactory : IAccountingSystemOutputFormatterFactory
    {
        private readonly IUnityContainer m_UnityContainer;

        public AccountingSystemOutputFormatterFactory(IUnityContainer unityContainer)
        {
            m_UnityContainer = unityContainer;
        }

        public IAccountingSystemOutputFormatter GetAccountingSystemOutputFormatter(string accountingSystemCode)
        {
            // If no formatter is registered under this code, Unity throws, because an interface
            // cannot be built without a mapping.
            return m_UnityContainer.Resolve<IAccountingSystemOutputFormatter>(accountingSystemCode);
        }
    }
}
