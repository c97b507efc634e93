// Written for the build: the command wiring CfspDefaultsPresenter's constructor calls (CreateCommands) and no piece held:
// each command runs the handler of its name in the presenter; the removal customer look-up runs the account look-up manager
// set up on RemovalCustomer.
using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;

namespace CYRETIX.Sequoia.Client.Customs.CDS.Crm.CfspWarehouseDefault
{
    public partial class CfspDefaultsPresenter
    {
        private void CreateCommands()
        {
            LookupRemovalCustomerCommand = m_CommandFactory.CreateDelegateCommand<object>(m_AccountLookupManager.LookupAccountCommandHandler);
            LookupWarehouseAuthorisationCommand = m_CommandFactory.CreateDelegateCommand<string>(LookupWarehouseAuthorisationCommandHandler);
            RetryCommand = m_CommandFactory.CreateDelegateCommand<object>(RetryCommandHandler);
            AddBranchReferenceCommand = m_CommandFactory.CreateDelegateCommand<object>(AddBranchReferenceCommandHandler);
            RemoveBranchReferenceCommand = m_CommandFactory.CreateDelegateCommand<object>(RemoveBranchReferenceCommandHandler);
            BranchReferenceGridLookupCommand = m_CommandFactory.CreateDelegateCommand<GridQuestionMarkArgs>(BranchReferenceGridLookupCommandHandler);
        }
    }
}
