// Written for the build: the piece of the stock record editor host presenter that its constructor and SetupView call and the
// first commit does not hold: the presenter's commands bound to its handlers, and the depositor/owner account lookups.
using CYRETIX.Common;

namespace CYRETIX.Sequoia.Client.CustomsWarehousing.StockRecordEditor
{
    public partial class StockRecordEditorHostPresenter
    {
        private void SetupCommands()
        {
            Save = m_DelegateCommandFactory.CreateDelegateCommand<object>(SaveCommandHandler);
            Delete = m_DelegateCommandFactory.CreateDelegateCommand<object>(DeleteCommandHandler);
            ImportWorksheet = m_DelegateCommandFactory.CreateDelegateCommand<object>(ImportWorksheetCommandHandler);
            OpenJobCommand = m_DelegateCommandFactory.CreateDelegateCommand<object>(OpenJobCommandHandler);
            StockAuditReportCommand = m_DelegateCommandFactory.CreateDelegateCommand<object>(StockAuditReportCommandHandler);
            LookupDepositorCommand = m_DelegateCommandFactory.CreateDelegateCommand<object>(m_DepositorAccountManager.LookupAccountCommandHandler);
            LookupOwnerCommand = m_DelegateCommandFactory.CreateDelegateCommand<object>(m_OwnerAccountManager.LookupAccountCommandHandler);
        }

        private void SetupAccountLookups(StockRecordViewObject stockRecord)
        {
            m_DepositorAccountManager.Setup(stockRecord, Utilities.GetMemberName<StockRecordViewObject>(x => x.DepositorAccount),
                Utilities.GetMemberName<StockRecordViewObject>(x => x.DepositorAccountDisplay), Utilities.GetMemberName<StockRecordViewObject>(x => x.DepositorAccountId));
            m_OwnerAccountManager.Setup(stockRecord, Utilities.GetMemberName<StockRecordViewObject>(x => x.OwnerAccount),
                Utilities.GetMemberName<StockRecordViewObject>(x => x.OwnerAccountDisplay), Utilities.GetMemberName<StockRecordViewObject>(x => x.OwnerAccountId));
        }
    }
}
