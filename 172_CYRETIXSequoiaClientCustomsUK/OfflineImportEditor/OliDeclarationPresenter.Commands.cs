// Written for the build: the piece of the offline import (OLI) declaration presenter that its constructor calls and the first
// commit does not hold: save, delete and the authorised trader account lookup.
namespace CYRETIX.Sequoia.Client.Customs.UK.OfflineImportEditor
{
    using CYRETIX.Sequoia.Client.Interface.Services;

    using Microsoft.Practices.Unity;

    public partial class OliDeclarationPresenter
    {
        private void CreateCommands()
        {
            var delegateCommandFactory = m_UnityContainer.Resolve<IDelegateCommandFactory>();
            SaveCommand = delegateCommandFactory.CreateDelegateCommand<object>(SaveCommandHandler);
            DeleteCommand = delegateCommandFactory.CreateDelegateCommand<object>(DeleteCommandHandler);
            LookupAccountCommand = delegateCommandFactory.CreateDelegateCommand<object>(m_AuthorisedTraderManager.LookupAccountCommandHandler);
        }
    }
}
