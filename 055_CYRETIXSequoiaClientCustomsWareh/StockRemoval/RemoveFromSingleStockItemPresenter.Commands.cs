// Written for the build: the piece of the single-stock-item removal presenter that its constructor calls and the first commit does
// not hold: the presenter's commands bound to its handlers and lookup managers (Accept/Cancel are handed in by the dialog host).
using CYRETIX.Sequoia.Client.Interface.Services;

namespace CYRETIX.Sequoia.Client.CustomsWarehousing.StockRemoval
{
    public partial class RemoveFromSingleStockItemPresenter
    {
        private void CreateCommands(IDelegateCommandFactory delegateCommandFactory)
        {
            RealAcceptCommand = delegateCommandFactory.CreateDelegateCommand<object>(AcceptCommandHandler);
            RetryCommand = delegateCommandFactory.CreateDelegateCommand<object>(RefetchDataCommandHandler);
            LookupCustomerCommand = delegateCommandFactory.CreateDelegateCommand<object>(m_CustomerAccountManager.LookupAccountCommandHandler);
            LookupDestinationCountryCommand = delegateCommandFactory.CreateDelegateCommand<object>(m_DestinationCountryManager.LookupCountryCommandHandler);
            LookupSalesInWarehouseCurrencyCommand = delegateCommandFactory.CreateDelegateCommand<object>(m_SalesInWarehouseValueCurrencyManager.LookupCurrencyCommandHandler);
        }
    }
}
