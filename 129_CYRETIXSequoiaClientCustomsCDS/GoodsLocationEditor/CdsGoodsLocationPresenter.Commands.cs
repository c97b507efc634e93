// Written for the build: the command wiring CdsGoodsLocationPresenter's constructor calls (CreateCommands) and no piece held:
// each command runs the handler of its name; the country look-up runs the country look-up manager the presenter sets up.
using CYRETIX.Sequoia.Client.Interface.Services;

namespace CYRETIX.Sequoia.Client.Customs.CDS.GoodsLocationEditor
{
    public partial class CdsGoodsLocationPresenter
    {
        private void CreateCommands(IDelegateCommandFactory delegateCommandFactory)
        {
            NewCommand = delegateCommandFactory.CreateDelegateCommand<object>(NewCommandHandler);
            SaveCommand = delegateCommandFactory.CreateDelegateCommand<object>(SaveCommandHandler);
            DeleteCommand = delegateCommandFactory.CreateDelegateCommand<object>(DeleteCommandHandler);
            RetryCommand = delegateCommandFactory.CreateDelegateCommand<object>(RetryCommandHandler);
            GoodsLocationCountryLookupCommand = delegateCommandFactory.CreateDelegateCommand<object>(m_CountryLookupManager.LookupCountryCommandHandler);
            DefaultShedLookupCommand = delegateCommandFactory.CreateDelegateCommand<ShedLookupArgs>(LookupShedCommandHandler);
        }
    }
}
