// Written for the build: the piece of the import-removal-data presenter that its constructor calls and the first commit does not
// hold: the presenter's commands bound to its handlers (Accept/Cancel are handed in by the modal dialog host).
namespace CYRETIX.Sequoia.Client.CustomsWarehousing.ImportWarehouseRemovalDataEditor
{
    public partial class ImportWarehouseRemovalDataPresenter
    {
        private void CreateCommands()
        {
            LookupDepositorCommand = m_DelegateCommandFactory.CreateDelegateCommand<object>(m_DepositorLookupManager.LookupAccountCommandHandler);
            AcceptChangesCommand = m_DelegateCommandFactory.CreateDelegateCommand<object>(AcceptChangesCommandHandler);
            GetDataSourceCommand = m_DelegateCommandFactory.CreateDelegateCommand<object>(GetDataSourceCommandHandler);
        }
    }
}
