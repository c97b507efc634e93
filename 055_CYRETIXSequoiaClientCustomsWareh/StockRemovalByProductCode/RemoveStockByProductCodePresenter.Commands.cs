// Written for the build: the piece of the remove-by-product-code presenter that its constructor calls and the first commit does not
// hold: the presenter's commands bound to its handlers and lookup managers.
namespace CYRETIX.Sequoia.Client.CustomsWarehousing.StockRemovalByProductCode
{
    public partial class RemoveStockByProductCodePresenter
    {
        /// <summary>
        /// Creates every command of the presenter from the shared delegate command factory. The
        /// lookup commands wrap handlers of the depositor, owner, destination country and currency
        /// lookup managers, so those managers must already be assigned when this runs.
        /// </summary>
        private void CreateCommands()
        {
            CloseFormCommand = m_DelegateCommandFactory.CreateDelegateCommand<object>(CloseFormCommandHandler);
            ClearLookupDepositorCommand = m_DelegateCommandFactory.CreateDelegateCommand<object>(ClearLookupDepositorCommandHandler);
            ClearLookupOwnerCommand = m_DelegateCommandFactory.CreateDelegateCommand<object>(ClearLookupOwnerCommandHandler);
            // Retry reruns the fetch of the form's initial data.
            RetryCommand = m_DelegateCommandFactory.CreateDelegateCommand<object>(RetryFetchInitialDataCommandHandler);
            CreateRemovalsCommand = m_DelegateCommandFactory.CreateDelegateCommand<object>(CreateRemovalsCommandHandler);
            // Depositor and owner lookups go to the account lookup managers. Clearing those fields
            // uses the presenter's own clear handlers above.
            LookupDepositorCommand = m_DelegateCommandFactory.CreateDelegateCommand<object>(m_DepositorLookupManager.LookupAccountCommandHandler);
            LookupOwnerCommand = m_DelegateCommandFactory.CreateDelegateCommand<object>(m_OwnerLookupManager.LookupAccountCommandHandler);
            LookupDestinationCountryCommand = m_DelegateCommandFactory.CreateDelegateCommand<object>(m_DestinationCountryLookupManager.LookupCountryCommandHandler);
            LookupSaleInWarehouseCurrencyCommand = m_DelegateCommandFactory.CreateDelegateCommand<object>(m_SaleInWarehouseCurrencyLookupManager.LookupCurrencyCommandHandler);
            LookupProductCodeCommand = m_DelegateCommandFactory.CreateDelegateCommand<object>(LookupProductCodeHandler);
            // This is the only command typed to string; each of the others takes an object
            // argument.
            SetProductCodeCommand = m_DelegateCommandFactory.CreateDelegateCommand<string>(SetProductCodeCommandHandler);
            ClearFormCommand = m_DelegateCommandFactory.CreateDelegateCommand<object>(ClearFormHandler);
        }
    }
}
