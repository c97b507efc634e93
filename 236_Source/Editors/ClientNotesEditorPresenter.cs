using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using CYRETIX.Sequoia.BusinessObjectModel;
using RdbLibrary = CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
using CYRETIX.Sequoia.Client.Infrastructure.Services;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Common.Validation;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using CYRETIX.Sequoia.Composite.WinForms.Services;
using FensaFen.Persistence;
using Microsoft.Practices.Composite.Regions;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Client.Crm.Editors
{
    public class ClientNotesEditorPresenter : IClientNotesEditorPresenter, IModalDialogPresenter
    {
        private readonly IUnityContainer m_UnityContainer;
        private BindingSource m_AccountNoteBindingSource;
        private bool m_AccountToManageChanged;
        private bool m_NoPromptOnExit;

        public IClientNotesEditorView ClientNotesEditorView { get; private set; }
        public ILookupDialogService LookupDialogService { get; set; }

        protected IPersistenceController PersistenceController { get; set; }

        #region IClientNotesEditorPresenter Members

        public ICommand LookupCountryCommand { get; private set; }

        #endregion

        public ClientNotesEditorPresenter(IClientNotesEditorView view, ILookupDialogService lookupDialogService,
            IMessageBoxService messageBoxService,
            IValidationDialogService validateService, IUnityContainer unityContainer,
            IModalDialogService modalDialogService,
            IAuthorisationService authorisationService)
        {
            m_UnityContainer = unityContainer;
            LookupDialogService = lookupDialogService;
            MessageBoxService = messageBoxService;
            ValidateService = validateService;
            ModalDialogService = modalDialogService;
            AuthorisationService = authorisationService;

            CreateCommands();
            ClientNotesEditorView = view;
            view.Presenter = this;
        }

        public object View
        {
            get { return ClientNotesEditorView; }
        }


        public IRegionManager RegionManager { get; set; }
        public ICommand AcceptCommand { get; set; }
        public ICommand CancelCommand { get; set; }

        protected IMessageBoxService MessageBoxService { get; private set; }

        public AccountNote AccountNoteToManage { get; private set; }

        #region IClientNotesEditorPresenter Members

        /// <summary>The command used to accept changes</summary>
        public ICommand AcceptChangesCommand { get; set; }

        /// <summary>The command used to cancel changes</summary>
        public ICommand CancelChangesCommand { get; set; }

        /// <summary>Stores the IValidationDialogService instance passed through the constructor</summary>
        protected IValidationDialogService ValidateService { get; private set; }

        /// <summary>Stores the IModalDialogService instance passed through the constructor</summary>
        protected IModalDialogService ModalDialogService { get; private set; }

        /// <summary>Stores the IAuthorisationService instance passed through the constructor</summary>
        protected IAuthorisationService AuthorisationService { get; private set; }

        /// <summary>Creates an instance of a account note and displays a modal dialog</summary>
        /// <param name="accountToLinkTo">The account that the new account note will be linked to</param>
        /// <param name="persistenceController">The persistence instance</param>
        /// <returns>
        /// Returns the dialog output when the dialog is accepted, otherwise null
        /// </returns>
        public AccountNote CreateAccountNote(Account accountToLinkTo, IPersistenceController persistenceController)
        {
            persistenceController.BeginCheckpoint();

            SetupPresenter(accountToLinkTo, persistenceController);
            object dummyOut;
            MessageDialogResult result = ModalDialogService.ShowDialog(this, out dummyOut);

            return ProcessModalDialogResult(result, persistenceController);
        }

        /// <summary>
        /// Displays a modal dialog for the account note to be edited.  
        /// The persistence instance is used for rolling back the changes when the dialog is cancelled
        /// </summary>
        /// <param name="accountNoteToModify">The account note that will be modified within this presenter</param>
        /// <param name="persistenceController">The persistence controller used for update</param>
        public void EditAccountNote(AccountNote accountNoteToModify, IPersistenceController persistenceController)
        {
            persistenceController.BeginCheckpoint();

            SetupPresenter(accountNoteToModify, persistenceController);
            object dummyOut;
            MessageDialogResult result = ModalDialogService.ShowDialog(this, out dummyOut);

            ProcessModalDialogResult(result, persistenceController);
        }

        /// <summary>Sets up the presenter for a new account note</summary>
        /// <param name="accountToLinkTo">The account the new note will be linked to</param>
        /// <param name="persistenceController">The persistence controller</param>
        private void SetupPresenter(Account accountToLinkTo, IPersistenceController persistenceController)
        {
            AccountNote newAccountNote = accountToLinkTo.AddAccountNote();
            SetupPresenter(newAccountNote, persistenceController);
            m_AccountToManageChanged = true;
        }

        /// <summary>Sets up the presenter to modify the passed in account note, as well as setting up the view for its expected state</summary>
        /// <param name="accountNoteToManage">The account note the presenter will deal with</param>
        /// <param name="persistenceController">The persistence controller instance</param>
        private void SetupPresenter(AccountNote accountNoteToManage, IPersistenceController persistenceController)
        {
            PersistenceController = persistenceController;

            AccountNoteToManage = accountNoteToManage;
            AccountNoteToManage.PropertyChanged += OnAccountNoteToManagePropertyChanged;

            m_AccountNoteBindingSource = new BindingSource { DataSource = accountNoteToManage };
            ClientNotesEditorView.SetBindingSource(m_AccountNoteBindingSource);

            ClientNotesEditorView.ListAvailableAlertTypes(AccountNoteToManage, persistenceController.FetchEntities<AccountNoteAlertType>().ToArray());

            ClientNotesEditorView.SetAlertLevelCheckState(accountNoteToManage.AccountNoteAlertLevel);

            if (!string.IsNullOrEmpty(AccountNoteToManage.ClientNote))
            {
                ClientNotesEditorView.DisplayClientNoteText(AccountNoteToManage.ClientNote);
            }

            if (!AuthorisationService.IsAuthorised("action://crm/accountEditor/clientNotes/amend", null, true))
            {
                ClientNotesEditorView.SetControlsReadOnly();
            }
        }

        private void OnAccountNoteToManagePropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Just check something has been changed, dont care which anymore!
            m_AccountToManageChanged = true;
        }

        /// <summary>Clears or rolls back the checkpoints depending on the dialog result</summary>
        private AccountNote ProcessModalDialogResult(MessageDialogResult result,
                                                     IPersistenceController persistenceController)
        {
            // A confirmation save results in all checkpoints being cleared
            if (result == MessageDialogResult.Ok)
            {
                persistenceController.ClearCheckpoints();
                return GetDialogOutput() as AccountNote;
            }

            // This rolls back changes to the point of the last checkpoint
            persistenceController.RollbackCheckpoint();
            return null;
        }

        /// <summary>Creates the commands needed by the presenter</summary>
        private void CreateCommands()
        {
            var commandFactory = m_UnityContainer.Resolve<IDelegateCommandFactory>();

            AcceptChangesCommand = commandFactory.CreateDelegateCommand<object>(AcceptChangesCommandHandler);
            CancelChangesCommand = commandFactory.CreateDelegateCommand<object>(CancelChangesCommandHandler);
        }


        /// <summary>Returns the output of the dialog</summary>
        public object GetDialogOutput()
        {
            return null;
        }

        public void StoreClientNoteText(string rtfText, string plainText)
        {
            if (BusinessObjectFunctions.IsBusinessObjectNull(AccountNoteToManage))
            {
                return;
            }
            
            AccountNoteToManage.ClientNote = plainText == null || string.IsNullOrEmpty(plainText.Trim()) ? string.Empty : rtfText;
        }

        public void StoreAlertLevel(AccountNoteAlertLevel alertLevel)
        {
            if ((BusinessObjectFunctions.IsBusinessObjectNull(AccountNoteToManage)) ||
                AccountNoteToManage.AccountNoteAlertLevel == alertLevel)
            {
                return;
            }

            AccountNoteToManage.AccountNoteAlertLevel = alertLevel;
        }

        /// <summary>Cancels out of the modal dialog, changes wont be saved</summary>
        /// <param name="obj"></param>
        private void CancelChangesCommandHandler(object obj)
        {
            m_NoPromptOnExit = true;
            CancelCommand.Execute(obj);
        }

        /// <summary>Accepts the modal dialog, will prompt if any changes are not valid</summary>
        /// <param name="obj"></param>
        private void AcceptChangesCommandHandler(object obj)
        {
            if (!ClientNotesEditorView.ValidateChildren())
            {
                return;
            }

            if (!ValidateNoteDetails())
            {
                return;
            }

            m_NoPromptOnExit = true;
            AcceptCommand.Execute(obj);
        }

        /// <summary>Performs general validation on the account note currently being managed by this presenter</summary>
        /// <returns>True if the validation is successful, false if it fails</returns>
        private bool ValidateNoteDetails()
        {
            return ValidateService.CheckAndNotify(AccountNoteToManage.ValidateThis(FailedValidationType.Error));
        }

        /// <summary>
        /// Associates/disassociates the internal keys within the account note, relies on the internal keys to be obtained before calling this method
        /// </summary>
        /// <param name="internalKeys">The internal keys used to locate account note alert types</param>
        /// <param name="associate">True if the account note alert types are to be associated with the account note, false for removing the associations</param>
        public void UpdateAlertTypes(List<string> internalKeys, bool associate)
        {
            foreach (string internalKey in internalKeys)
            {
                IList<AccountNoteAlertType> accountNoteAlertTypes =
                    PersistenceController.FetchEntities<AccountNoteAlertType>(
                        RdbLibrary.AccountNoteAlertTypeQueries.GetAccountNoteAlertTypeByInternalKey(internalKey));

                if (accountNoteAlertTypes.Count != 1)
                {
                    continue;
                }

                if (associate)
                {
                    AccountNoteToManage.AssociateAlertType(accountNoteAlertTypes[0]);
                    continue;
                }

                AccountNoteToManage.RemoveAlertType(accountNoteAlertTypes[0]);
            }
        }

        public void HostClosing(ref bool cancel)
        {
            ClientNotesEditorView.ValidateChildren();

            if (!m_AccountToManageChanged || m_NoPromptOnExit)
            {
                return;
            }

            PromptSaveResult result = MessageBoxService.PromptSave();

            switch (result)
            {
                case PromptSaveResult.Save:
                    // Will only save if the data is valid, because of the validate in the method call
                    if (ValidateNoteDetails())
                    {
                        AcceptCommand.Execute(null);
                    }
                    else
                    {
                        cancel = true;
                    }
                    break;
                case PromptSaveResult.DontSave:
                    CancelCommand.Execute(null);
                    break;
                default:
                    cancel = true;
                    break;
            }
       }

        public void HostClosed()
        {
            m_AccountNoteBindingSource.Clear();
            AccountNoteToManage = null;
            PersistenceController = null;
        }

        #endregion
    }
}
