// Written for the build: the piece of the change-owner event presenter that its constructor calls and the first commit does not
// hold: Save (only while adding, as CanExecuteSave says) and the owner account lookup.
using CYRETIX.Sequoia.Client.Interface.Services;

namespace CYRETIX.Sequoia.Client.CustomsWarehousing.ChangeOwnerEventEditor
{
    public partial class ChangeOwnerEventPresenter
    {
        private void SetupCommands(IDelegateCommandFactory commandFactory)
        {
            SaveCommand = commandFactory.CreateDelegateCommand<object>(SaveCommandHandler, o => CanExecuteSave());
            LookupOwnerCommand = commandFactory.CreateDelegateCommand<object>(m_OwnerAccountManager.LookupAccountCommandHandler);
        }
    }
}
