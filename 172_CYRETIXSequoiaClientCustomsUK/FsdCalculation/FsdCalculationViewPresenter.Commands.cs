// Written for the build: the piece of the final supplementary declaration (FSD) calculation presenter that SetupPresenter calls
// and the first commit does not hold: the commands its view and grid bind, each on its handler in the presenter.
namespace CYRETIX.Sequoia.Client.Customs.UK.FsdCalculation
{
    using System.Collections.Generic;

    public partial class FsdCalculationViewPresenter
    {
        private void CreateCommands()
        {
            CreateFsdCommand = m_DelegateCommandFactory.CreateDelegateCommand<object>(CreateFsdCommandHandler);
            CalculateCommand = m_DelegateCommandFactory.CreateDelegateCommand<object>(CalculateCommandHandler);
            LookupAccountCommand = m_DelegateCommandFactory.CreateDelegateCommand<object>(m_AuthorisedTraderManager.LookupAccountCommandHandler);
            ResetCalculatedStateCommand = m_DelegateCommandFactory.CreateDelegateCommand<object>(ResetCalculatedStateCommandHandler);
            m_SelectAllCommand = m_DelegateCommandFactory.CreateDelegateCommand<object>(SelectAllCommandHandler);
            m_ClearAllCommand = m_DelegateCommandFactory.CreateDelegateCommand<object>(ClearAllCommandHandler);
            m_OpenJobCommand = m_DelegateCommandFactory.CreateDelegateCommand<IEnumerable<object>>(OpenJobCommandHandler);
            m_OpenDeclarationCommand = m_DelegateCommandFactory.CreateDelegateCommand<IEnumerable<object>>(OpenDeclarationCommandHandler);
        }
    }
}
