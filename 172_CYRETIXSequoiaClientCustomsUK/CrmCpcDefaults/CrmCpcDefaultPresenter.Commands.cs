// Written for the build: the piece of the account CPC default presenter that SetupPresenter calls and the first commit does not
// hold: accept (validates the editor, then closes the dialog) and the Quasalix supervising office lookup.
namespace CYRETIX.Sequoia.Client.Customs.UK.CrmCpcDefaults
{
    using CYRETIX.Sequoia.Client.Interface.Services;

    public partial class CrmCpcDefaultPresenter
    {
        private void CreateCommands(IDelegateCommandFactory delegateCommandFactory)
        {
            AcceptChangesCommand = delegateCommandFactory.CreateDelegateCommand<object>(AcceptChangesCommandHandler);
            LookupSupervisingOfficeCommand = delegateCommandFactory.CreateDelegateCommand<object>(m_QuasalixSupervisingOfficeLookupManager.LookupQuasalixSupervisingOfficeCommandHandler);
        }
    }
}
