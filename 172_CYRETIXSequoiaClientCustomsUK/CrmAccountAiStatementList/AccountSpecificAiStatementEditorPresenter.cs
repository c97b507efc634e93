/*
 * Drives a modal dialog that creates or edits one CrmAiStatement of an account. A caller first
 * calls CreateNewCrmAiStatement or OpenCrmAiStatement. These store the persistence controller,
 * message box and lookup services, begin a checkpoint and bind the statement to the dialog. The
 * caller then calls ShowDialog. Accepting checks the entity and its CPC code, clears checkpoints
 * and runs AcceptCommand. Cancelling, or closing the window any other way, rolls back to the
 * checkpoint and runs CancelCommand.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.Customs.UK.PredictiveText;
using CYRETIX.Sequoia.Client.Customs.UK.Properties;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
using CYRETIX.Sequoia.Client.Infrastructure.PredictiveText;
using CYRETIX.Sequoia.Client.Infrastructure.Services;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Query;
using Microsoft.Practices.Composite.Regions;
using Microsoft.Practices.Unity;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using CYRETIX.Sequoia.Composite.WinForms.Views;
using System.Windows.Forms;
using CYRETIX.Sequoia.Common.Validation;

namespace CYRETIX.Sequoia.Client.Customs.UK.CrmAccountAiStatementList
{
    public class AccountSpecificAiStatementEditorPresenter : IModalDialogPresenter, IAccountSpecificAiStatementEditorPresenter, INotifyWindowClosed
    {
        /// <summary>
        /// Set true by the accept and cancel handlers before they run their command, so HostClosing
        /// does nothing more when the window closes as a result.
        /// </summary>
        private bool m_DialogClosing;
        private readonly ISequoiaEntityCpcCodePredictiveTextManager m_CpcPredictiveTextManager;
        private readonly ISequoiaEntityLookupService m_SequoiaEntityLookupService;

        /// <summary>
        /// The dialog itself is the view the modal dialog service hosts.
        /// </summary>
        public object View
        {
            get { return AccountSpecificAiStatementDialog; }
        }

        public IRegionManager RegionManager { get; set; }

        /// <summary>
        /// AcceptCommand and CancelCommand are assigned from outside this class and must be set
        /// before the accept, cancel or closing paths run, since each one executes them.
        /// </summary>
        public ICommand AcceptCommand { get; set; }

        public ICommand CancelCommand { get; set; }

        public ICommand AcceptChangesCommand { get; private set; }

        public ICommand CancelChangesCommand { get; private set; }
        public ICommand LookupAiStatementCodeCommand { get; private set; }
        protected IAccountSpecificAiStatementDialog AccountSpecificAiStatementDialog { get; set; }
        protected IModalDialogService ModalDialogService { get; set; }
        protected CrmAiStatement CrmAiStatement { get; set; }
        protected IMessageBoxService MessageBoxService { get; set; }
        protected IPersistenceController PersistenceController { get; set; }
        protected ILookupDialogService LookupDialogService { get; set; }
        protected IValidationDialogService ValidationDialogService { get; set; }
        protected IUnityContainer UnityContainer { get; set; }
      
        /// <summary>
        /// PersistenceController, MessageBoxService and LookupDialogService are not set here;
        /// CreateNewCrmAiStatement or OpenCrmAiStatement must supply them before any command runs.
        /// </summary>
        public AccountSpecificAiStatementEditorPresenter(IAccountSpecificAiStatementDialog accountSpecificAiStatementDialog,
                                                        IModalDialogService modalDialogService,
                                                        IValidationDialogService validationDialogService,
                                                        ISequoiaEntityCpcCodePredictiveTextManager cpcPredictiveTextManager,
                                                        ISequoiaEntityLookupService sequoiaEntityLookupService,
                                                        IUnityContainer unityContainer)
        {
            AccountSpecificAiStatementDialog = accountSpecificAiStatementDialog;
            ModalDialogService = modalDialogService;
            ValidationDialogService = validationDialogService;
            m_CpcPredictiveTextManager = cpcPredictiveTextManager;
            m_SequoiaEntityLookupService = sequoiaEntityLookupService;
            UnityContainer = unityContainer;

            // Commands are created before the dialog receives its presenter, so they already exist
            // if the dialog reads them then.
            CreateCommands();
            AccountSpecificAiStatementDialog.Presenter = this;
        }

        private void CreateCommands()
        {
            var commandFactory = UnityContainer.Resolve<IDelegateCommandFactory>();

            AcceptChangesCommand = commandFactory.CreateDelegateCommand<object>(AcceptChangesCommandHandler);
            CancelChangesCommand = commandFactory.CreateDelegateCommand<object>(CancelChangesCommandHandler);
            LookupAiStatementCodeCommand = commandFactory.CreateDelegateCommand<object>(LookupAiStatementCodeCommandHandler);
        }

        /// <summary>
        /// A string argument becomes the initial lookup text and any other argument gives empty
        /// text. The lookup lists all AI statement codes, filtered on the Code and Name_ columns.
        /// </summary>
        private void LookupAiStatementCodeCommandHandler(object obj)
        {
            string lookupText = obj is string ? (string)obj : string.Empty;
            var aiStatementCode = LookupDialogService.Lookup<AIStatementCode>(null,
                                                                     new Dictionary<string, object>
                                                                                {
                                                                                    {"Title", Resources.AiStatementCodeLookupTitle},
                                                                                    {"Description", Resources.AiStatementCodeLookupDescription},
                                                                                    {"PersistenceController", PersistenceController},
                                                                                    {"RdbQuery", BusinessObjectModel.RdbLibrary.AiStatementCodeQueries.GetAllAiStatementCodes()},
                                                                                    {"LookupText", lookupText},
                                                                                    {"FilterColumns", new[] {EntityPropertyDescriptors.AIStatementCode.Code.Name,
                                                                                                             EntityPropertyDescriptors.AIStatementCode.Name_.Name}}
                                                                                });

            // If the user picks nothing, the statement keeps its current code.
            if (!BusinessObjectFunctions.IsBusinessObjectNull(aiStatementCode))
                CrmAiStatement.AIStatementCode = aiStatementCode;
        }

        /// <summary>
        /// Rolls back every change made since the checkpoint in Create/Open, including a statement
        /// newly added to the account.
        /// </summary>
        private void CancelChangesCommandHandler(object obj)
        {
            m_DialogClosing = true;
            PersistenceController.RollbackCheckpoint();
            CancelCommand.Execute(null);
        }

        /// <summary>
        /// The dialog validates first, then the entity's own rule results are combined with the CPC
        /// check into one list shown together.
        /// </summary>
        private void AcceptChangesCommandHandler(object obj)
        {
            AccountSpecificAiStatementDialog.Validate();

            var errors = CrmAiStatement.ValidateThis().ToList();
            var cpcValidationError = ValidateCpcCodeIsValid();
            if(cpcValidationError != null)
                errors.Add(cpcValidationError);
            // On failure the dialog stays open and the checkpoint is kept, so a later cancel can
            // still roll back.
            if (!ValidationDialogService.CheckAndNotify(errors))
                return;

            // Clearing the checkpoint keeps the edits in the persistence controller; nothing is
            // saved to the store here.
            PersistenceController.ClearCheckpoints();
            m_DialogClosing = true;
            AcceptCommand.Execute(null);
        }

        /// <summary>
        /// Returns null when the CPC code is empty or valid, otherwise one error. For example,
        /// "123456" (6 characters) fails the length rule before any lookup. A 7-character code
        /// fails with the not-exist rule name if the lookup finds no match. Both failures share one
        /// message and differ only in RuleName.
        /// </summary>
        private IFailedValidationResult ValidateCpcCodeIsValid()
        {
            if (string.IsNullOrEmpty(CrmAiStatement.CpcCode))
                return null;

            if (CrmAiStatement.CpcCode.Length != 7)
            {
                return new FailedValidationResult
                           {
                               ErrorMessage = Resources.CpcCodeInvalidErrorMessage,
                               ErrorType = FailedValidationType.Error,
                               RuleName = Resources.CpcCodeInvalidRuleName
                           };
            }

            // Single quotes are doubled so the code stays a literal inside the filter text, e.g.
            // 12'4567 becomes '12''4567'.
            var cpcQuery = new SequoiaQuery(string.Format("[Code] = '{0}'", CrmAiStatement.CpcCode.Replace("'", "''")));

            if (!m_SequoiaEntityLookupService.Lookup(typeof (ICpcCodeLookup), cpcQuery).Any())
            {
                return new FailedValidationResult
                           {
                               ErrorMessage = Resources.CpcCodeInvalidErrorMessage,
                               ErrorType = FailedValidationType.Error,
                               RuleName = Resources.CpcDoesNotExistRuleName
                           };
            }

            return null;
        }

        /// <summary>
        /// The checkpoint is begun before AddCrmAiStatement, so a rollback also removes the
        /// statement added here.
        /// </summary>
        public void CreateNewCrmAiStatement(Account account, IPersistenceController persistenceController, IMessageBoxService messageBoxService, ILookupDialogService lookupDialogService)
        {
            PersistenceController = persistenceController;
            MessageBoxService = messageBoxService;
            LookupDialogService = lookupDialogService;
            
            PersistenceController.BeginCheckpoint();
            CrmAiStatement = account.AddCrmAiStatement();

            SetBindingSource();
        }

        /// <summary>
        /// Edits an existing statement; the checkpoint marks its state before any change in the
        /// dialog.
        /// </summary>
        public void OpenCrmAiStatement(CrmAiStatement aiStatement, IPersistenceController persistenceController, IMessageBoxService messageBoxService, ILookupDialogService lookupDialogService)
        {
            PersistenceController = persistenceController;
            MessageBoxService = messageBoxService;
            LookupDialogService = lookupDialogService;
            
            PersistenceController.BeginCheckpoint();
            CrmAiStatement = aiStatement; 

            SetBindingSource();
        }

        /// <summary>
        /// The binding source wraps the single statement. Both predictive-text flags are set before
        /// SetupCpcCodePredictiveText so that setup sees them.
        /// </summary>
        private void SetBindingSource()
        {
            var bindingSource = new BindingSource(CrmAiStatement, string.Empty);

            AccountSpecificAiStatementDialog.SetBindingSource(bindingSource, PersistenceController);
            m_CpcPredictiveTextManager.IsImportCpc = true;
            m_CpcPredictiveTextManager.C88EntryType = true;
            m_CpcPredictiveTextManager.SetupCpcCodePredictiveText(AccountSpecificAiStatementDialog.ApplyPredictiveTextToCpcCode);
        }

        /// <summary>
        /// shows the dialog and returns the result
        /// </summary>
        public MessageDialogResult ShowDialog()
        {
            // The out value is discarded; GetDialogOutput supplies null anyway.
            object output;
            return ModalDialogService.ShowDialog(this, out output);
        }

        /// <summary>
        /// Runs when the window is closed without the accept or cancel handlers. It rolls back only
        /// if there are changes, then cancels. The cancel flag is never set, so closing is never
        /// blocked.
        /// </summary>
        public void HostClosing(ref bool cancel)
        {
            if (m_DialogClosing)
                return;

            if (PersistenceController.HasChanges)
                PersistenceController.RollbackCheckpoint();

            CancelCommand.Execute(null);
        }

        public void HostClosed()
        {
            AccountSpecificAiStatementDialog.HostClosed();
        }

        public object GetDialogOutput()
        {
            return null;
        }
    }
}
