// Written for the build: the part of QuasalixSupervisingOfficeEditorPresenter (a partial class) that the first commit does not hold,
// CreateCommands, which its constructor calls: the editor's commands on their handlers, guarded by the static data privileges of
// QuasalixSupervisingOffice (as the other static data editors do); save and delete only while the office is not the default one.
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.Interface.Enums;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Composite.WinForms.Services;

namespace CYRETIX.Sequoia.Client.Core.QuasalixSupervisingOfficeEditor
{
    public partial class QuasalixSupervisingOfficeEditorPresenter
    {
        private void CreateCommands(IStaticDataPrivilegeProvider privilegeProvider, IDelegateCommandFactory commandFactory)
        {
            NewCommand = commandFactory.CreateDelegateCommand<object>(NewCommandHandler,
                privilegeProvider.GetPrivilegeActionKey<QuasalixSupervisingOffice>(StaticDataCommandActionNames.New));
            SaveCommand = commandFactory.CreateDelegateCommand<object>(SaveCommandHandler, CanModify,
                privilegeProvider.GetPrivilegeActionKey<QuasalixSupervisingOffice>(StaticDataCommandActionNames.Save));
            DeleteCommand = commandFactory.CreateDelegateCommand<object>(DeleteCommandHandler, CanModify,
                privilegeProvider.GetPrivilegeActionKey<QuasalixSupervisingOffice>(StaticDataCommandActionNames.Delete));
            LookupCountryCommand = commandFactory.CreateDelegateCommand<object>(m_CountryManager.LookupCountryCommandHandler);
            RetryCommand = commandFactory.CreateDelegateCommand<object>(RefetchDataCommandHandler);
        }
    }
}
