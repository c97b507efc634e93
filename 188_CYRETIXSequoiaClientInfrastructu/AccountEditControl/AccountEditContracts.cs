// Written for the build: the contracts between AccountEditView and AccountEditPresenter (and 223's customer editors, which hold
// the presenter), and of the short-code prompt that the account editors and 046's static-data toolbars resolve, with the members
// each side calls; no file of the commit declares them.
namespace CYRETIX.Sequoia.Client.Infrastructure.DevForce.AccountEditControl
{
    using System;
    using CYRETIX.Common;
    using CYRETIX.Sequoia.BusinessObjectModel;
    using CYRETIX.Sequoia.Client.Infrastructure.Services;
    using CYRETIX.Sequoia.Client.Interface.Services;
    using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
    using CYRETIX.Sequoia.Composite.WinForms.Events;
    using Microsoft.Practices.Unity;

    public interface IAccountEditView
    {
        bool ShowPopupAfterAccountClearButtonClick { get; set; }
        bool ShowPopupAfterAccountSearchedFailure { get; set; }
        bool ShowPopupAfterAccountSearchedSuccess { get; set; }
        bool ShowPopupAfterAccountLookup { get; set; }
        void SetCommandBindings();
        void AllowEdit(bool allow);
        void ShowPopup();
        void HostClosed();
    }

    public interface IAccountEditPresenter
    {
        Account Account { get; }
        IAccountEditView View { get; }
        ICommand LookupAccountCommand { get; }
        ICommand ClearAccountCommand { get; }
        ICommand LookupCountryCommand { get; }
        ICommand AddToCrmCommand { get; }
        event EventHandler<EventArgs<Account>> AccountChanged;
        void SetAccount(Account account);
        void SetAccount(Account account, IPersistenceController persistenceController);
        void Configure(IUnityContainer unityContainer, IPersistenceController persistenceController);
        void CreateNewAccount();
        void LookupAccount(string searchValue);
        string GetDisplayText();
        bool SetCountryCode(string countryCode);
        void HostClosed();
    }

    public interface IPromptShortCodeView
    {
        IPromptShortCodePresenter Presenter { get; set; }
    }

    public interface IPromptShortCodePresenter
    {
        IPromptShortCodeView AccountAddToCrmView { get; }
        string PromptForShortCode(IModalDialogService modalDialogService, Func<string, bool> isUniqueShortCode, IValidationDialogService validationDialogService);
    }
}
