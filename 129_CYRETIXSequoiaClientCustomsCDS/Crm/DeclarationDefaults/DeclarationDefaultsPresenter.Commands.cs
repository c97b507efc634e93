// Written for the build: the command wiring DeclarationDefaultsPresenter's constructor calls (CreateCommands) and no piece
// held: each command runs the handler of its name; the country and package type look-ups run the look-up managers the
// presenter sets up on its view object.
namespace CYRETIX.Sequoia.Client.Customs.CDS.Crm.DeclarationDefaults
{
    public partial class DeclarationDefaultsPresenter
    {
        private void CreateCommands()
        {
            LookupCountryCommand = m_DelegateCommandFactory.CreateDelegateCommand<object>(m_DeclarationDefaultCountryLookupManager.LookupCountryCommandHandler);
            LookupPackageTypeCommand = m_PackageTypeLookupManager.LookupPackageTypeCommand;
            LookupGuaranteeTypeCommand = m_DelegateCommandFactory.CreateDelegateCommand<object>(LookupGuaranteeCommandHandler);
            ShowDefermentAuthorisationInformationDialogCommand = m_DelegateCommandFactory.CreateDelegateCommand<object>(ShowDefermentAuthorisationInformationDialogCommandHandler);
            PostponedVatEnabledCommand = m_DelegateCommandFactory.CreateDelegateCommand<object>(PostponedVatEnabledCommandHandler);
            RetryCommand = m_DelegateCommandFactory.CreateDelegateCommand<object>(RetryFetchInitialDataCommandHandler);
        }
    }
}
