/*
 * Presents a modal editor for one AccountAddress. The view is bound to the address, edits are
 * tracked through its PropertyChanged event, and closing the dialog depends on a save prompt,
 * authorisation and validation. SetBindingSource must be called before the dialog is used, because
 * every handler reads AccountAddressToManage and PersistenceController; HostClosed detaches the
 * change handler afterwards. The view's accept and cancel actions run internal commands that set
 * m_NoPromptOnExit and then execute the externally set AcceptCommand or CancelCommand, so the
 * closing check that follows skips the prompt. Airline messaging addresses that fail their airline
 * check can be stripped and trimmed before the general validation runs.
 */
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using CYRETIX.Common;
using CYRETIX.Sequoia.BusinessObjectModel;
using RdbLibrary = CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary;

using CYRETIX.Sequoia.Client.Crm.Properties;
using CYRETIX.Sequoia.Common.Validation;
using Microsoft.Practices.Composite.Regions;
using Microsoft.Practices.Unity;

using CYRETIX.Sequoia.Client.Infrastructure.Services;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using CYRETIX.Sequoia.Composite.WinForms.Services;

using System.Collections.Generic;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;

using FensaFen.Persistence;

using FensaFen.Common.EntityModel;

namespace CYRETIX.Sequoia.Client.Crm.Editors
{
    public class AccountAddressEditorPresenter : IAccountAddressEditorPresenter, IModalDialogPresenter
    {
        private readonly IUnityContainer m_UnityContainer;
        /// <summary>
        /// Set by any property change on the managed address once SetBindingSource has attached the
        /// handler. Nothing here clears it, so after one edit HostClosing keeps prompting until
        /// m_NoPromptOnExit is set.
        /// </summary>
        private bool m_AddressToManageChanged;
        /// <summary>
        /// Set by the accept and cancel change commands, so the close they trigger does not prompt
        /// a second time.
        /// </summary>
        private bool m_NoPromptOnExit;

        public IAccountAddressEditorView AddressEditorView { get; private set; }

        public ILookupDialogService LookupDialogService { get; set; }

        protected IPersistenceController PersistenceController { get; set; }

        public ICommand LookupCountryCommand { get; private set; }

        public object View
        {
            get { return AddressEditorView; }
        }

        public IRegionManager RegionManager { get; set; }

        public ICommand AcceptCommand { get; set; }
        public ICommand CancelCommand { get; set; }
        protected IMessageBoxService MessageBoxService { get; private set; }


        public AccountAddress AccountAddressToManage { get; private set; }

        public ICommand AcceptChangesCommand { get; set; }

        public ICommand CancelChangesCommand { get; set; }

        protected IValidationDialogService ValidateService { get; private set; }

        protected IAuthorisationService AuthorisationService { get; set; }

        /// <summary>
        /// The commands are created first, using the factory resolved from the container, and only
        /// then is the view stored and given this presenter.
        /// </summary>
        public AccountAddressEditorPresenter(IAccountAddressEditorView view,
                                                 ILookupDialogService lookupDialogService,
                                                 IMessageBoxService messageBoxService,
                                                 IValidationDialogService validateService, IUnityContainer unityContainer,
                                                  IAuthorisationService authorisationService)
        {
            m_UnityContainer = unityContainer;

            LookupDialogService = lookupDialogService;
            MessageBoxService = messageBoxService;
            ValidateService = validateService;
            AuthorisationService = authorisationService;
            CreateCommands();


            AddressEditorView = view;
            view.Presenter = this;
        }

        public void SetBindingSource(AccountAddress accountAddress, IPersistenceController persistenceController)
        {
            AccountAddressToManage = accountAddress;
            PersistenceController = persistenceController;

            // The empty data member binds the controls to the address object itself rather than to
            // one of its properties.
            var bindingSource = new BindingSource(accountAddress, string.Empty);
            AddressEditorView.SetBindingSource(bindingSource);
            AddressEditorView.SetCustomBindings(persistenceController);
            AddressEditorView.ValidateChildren();

            // Subscribed only after binding and the initial validation, so only later changes mark
            // the address as changed. HostClosed removes the handler.
            AccountAddressToManage.PropertyChanged += OnAddressToManagePropertyChanged;

            // Without createAmendRecord authorisation for this address the controls become
            // read-only, but the closing logic still runs as normal.
            if (!AuthorisationService.IsAuthorised("action://crm/accountEditor/createAmendRecord", AccountAddressToManage, true))
            {
                AddressEditorView.SetControlsReadOnly();
            }
        }

        private void CreateCommands()
        {
            var dcf = m_UnityContainer.Resolve<IDelegateCommandFactory>();

             // The command's string parameter becomes the lookup's initial text filter.
             LookupCountryCommand = dcf.CreateDelegateCommand<string>(
                LookupCountryCommandHandler, "action://crm/addressEditor/lookupCountry");

             AcceptChangesCommand = dcf.CreateDelegateCommand<object>(AcceptChangesCommandHandler);
            CancelChangesCommand = dcf.CreateDelegateCommand<object>(CancelChangesCommandHandler);
        }


        private void LookupCountryCommandHandler(string initialFilter)
        {
            // Looks up a country across all countries through the address's persistence
            // controller, filterable by ISO code or country name.
            var returnValues = LookupDialogService.Lookup<Country>(null, new Dictionary<string, object>
                                                                             {
                                                                                 { "Title", Resources.CountryLookupTitle },
                                                                                 { "Description", Resources.LookupCountryDescription },
                                                                                 { "PersistenceController", PersistenceController },
                                                                                 { "RdbQuery", RdbLibrary.CountryQueries.GetAllCountries() },
                                                                                 { "LookupText", initialFilter },
                                                                                 { "FilterColumns", new[]
                                                                                                    {
                                                                                                        EntityPropertyDescriptors.Country.IsoCode.Name,
                                                                                                        EntityPropertyDescriptors.Country.CountryName.Name
                                                                                                    }
                                                                                         }
                                                                             });

            // When the lookup returns no business object, the address keeps its current country.
            if (returnValues.IsBusinessObjectNull())
                return;

            AccountAddressToManage.Country = returnValues;

        }

        /// <summary>
        /// The dialog returns no output, because edits are applied directly to
        /// AccountAddressToManage.
        /// </summary>
        public object GetDialogOutput()
        {
            return null;
        }

        /// <summary>
        /// Called by the host as the dialog closes. Setting cancel to true keeps the dialog open.
        /// </summary>
        public void HostClosing(ref bool cancel)
        {
            AddressEditorView.ValidateChildren();

            // No prompt when nothing has changed, or when an accept or cancel command has already
            // run.
            if (!m_AddressToManageChanged || m_NoPromptOnExit)
                return;

            switch (MessageBoxService.PromptSave())
            {
                // Saving needs the saveAccount permission and a valid address. If either fails,
                // the dialog stays open; otherwise AcceptCommand completes the close.
                case PromptSaveResult.Save:
                    if (!AuthorisationService.IsAuthorised("action://crm/accountEditor/saveAccount", null, false))
                    {
                        cancel = true;
                        return;
                    }
                    if (ValidateAddress())
                    {
                        AcceptCommand.Execute(null);
                    }
                    else
                    {
                        cancel = true;
                    }
                    break;
                // The Cancel answer runs CancelCommand and lets the close go ahead. Any other
                // answer sets cancel, so the dialog stays open.
                case PromptSaveResult.Cancel:
                    CancelCommand.Execute(null);
                    break;
                default:
                    cancel = true;
                    break;
            }
        }
        
        private void OnAddressToManagePropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            m_AddressToManageChanged = true;
        }

        public void HostClosed()
        {
            AccountAddressToManage.PropertyChanged -= OnAddressToManagePropertyChanged;
        }

        /// <summary>
        /// The flag is set before CancelCommand executes, so any close it triggers skips the save
        /// prompt.
        /// </summary>
        private void CancelChangesCommandHandler(object obj)
        {
            m_NoPromptOnExit = true;
            CancelCommand.Execute(obj);
        }

        private void AcceptChangesCommandHandler(object obj)
        {
            // An invalid address leaves the flag unset and AcceptCommand unexecuted, so the dialog
            // stays open with the edits kept.
            if (!ValidateAddress())
                return;

            m_NoPromptOnExit = true;
            AcceptCommand.Execute(obj);
        }

        /// <summary>
        /// Returns true only when the general validation passes. For an airline messaging address
        /// with airline validation errors, the user must first accept the fix-up; if they decline,
        /// this returns false without running the general validation.
        /// </summary>
        private bool ValidateAddress()
        {
            AddressEditorView.ValidateChildren();

            if (AccountAddressToManage.IsAirlineMessaging && AccountAddressToManage.ValidateAirlineAddress().ToList().Any())
            {
                if (!FixUpAddress())
                    return false;
            }

             return ValidateAccountAddress();
        }

        /// <summary>
        /// Returns false, leaving the address untouched, if the user answers anything but Yes.
        /// Otherwise it rewrites the address fields and returns true, and the general validation
        /// runs afterwards.
        /// </summary>
        private bool FixUpAddress()
        {
            if (MessageBoxService.PromptQuestion(Resources.AirlineAddressMessageCaption,
                                                 Resources.DoYouWishToContinue,
                                                 Resources.InvalidCargoImpCharactersInAddressInstruction) !=
                PromptQuestionResult.Yes)
                return false;

            // Street2 and Street3 are cleared. Each remaining field is passed through the same
            // pattern and then through TrimEndStringToLength with a limit of 35 for Street1, 17
            // for City, and 9 for State and PostCode. Null fields stay null because of the
            // null-conditional calls.
            AccountAddressToManage.Street2 = string.Empty;
            AccountAddressToManage.Street3 = string.Empty;
            AccountAddressToManage.Street1 = AccountAddressToManage.Street1?.SanitiseWithRegularExpression("[^\\wA-Z0-9 \\-\\.]", true)?.TrimEndStringToLength(35);
            AccountAddressToManage.City = AccountAddressToManage.City?.SanitiseWithRegularExpression("[^\\wA-Z0-9 \\-\\.]", true)?.TrimEndStringToLength(17);
            AccountAddressToManage.State = AccountAddressToManage.State?.SanitiseWithRegularExpression("[^\\wA-Z0-9 \\-\\.]", true)?.TrimEndStringToLength(9);
            AccountAddressToManage.PostCode = AccountAddressToManage.PostCode?.SanitiseWithRegularExpression("[^\\wA-Z0-9 \\-\\.]", true)?.TrimEndStringToLength(9);

            return true;
        }

        private bool ValidateAccountAddress()
        {
            // CheckAndNotify receives the address's own validation results, and its return value
            // decides whether the accept or save goes ahead.
            return ValidateService.CheckAndNotify(AccountAddressToManage.ValidateThis());
        }
    }
}
