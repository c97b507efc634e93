/*
 * Edits one CRM document in a modal dialog, either a new document added to an account or an
 * existing one. Each run sets a checkpoint on the caller's persistence controller, shows the
 * dialog, and then clears the checkpoints on Ok or rolls them back otherwise, so a cancelled
 * dialog undoes its changes. Before the dialog is shown, the document is bound to the view and CPC
 * predictive text is configured. The commit command combines the document's own validation with a
 * CPC check: the code must be empty, or seven characters long and found by the entity lookup
 * service. Only when the validation dialog passes does it run AcceptCommand. Status and code
 * lookup commands open a lookup dialog and copy the chosen entity onto the document.
 */
using System.Collections.Generic;
using System.Linq;

using System.Windows.Forms;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary;
using CYRETIX.Sequoia.Client.Customs.UK.PredictiveText;
using CYRETIX.Sequoia.Client.Customs.UK.Properties;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
using CYRETIX.Sequoia.Client.Infrastructure.Services;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.Query;
using CYRETIX.Sequoia.Common.Query;
using CYRETIX.Sequoia.Common.Validation;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using CYRETIX.Sequoia.Composite.WinForms.Views;
using FensaFen.Common.EntityModel;
using Microsoft.Practices.Composite.Regions;
using Microsoft.Practices.Unity;
using CYRETIX.Sequoia.Client.Infrastructure.PredictiveText;

namespace CYRETIX.Sequoia.Client.Customs.UK.CrmAccountDocumentList
{
    public class ProducedDocumentEditorPresenter : IProducedDocumentEditorPresenter, IModalDialogPresenter, INotifyWindowClosed
    {
        #region fields

        /// <summary>
        /// Configured in SetupView and used to supply CPC code suggestions to the editor view.
        /// </summary>
        private readonly ISequoiaEntityCpcCodePredictiveTextManager m_CpcPredictiveTextManager;
        /// <summary>
        /// Used only to check that a CPC code exists.
        /// </summary>
        private readonly ISequoiaEntityLookupService m_SequoiaEntityLookupService;

        #endregion fields

        #region properties

        public object View
        {
            get { return EditorView; }
        }

        public IRegionManager RegionManager { get; set; }

        /// <summary>
        /// Not assigned in this class. It is set from outside, and the commit command runs it only
        /// after validation passes.
        /// </summary>
        public ICommand AcceptCommand { get; set; }

        public ICommand CancelCommand { get; set; }

        public ICommand CommitChangesCommand { get; set; }

        public ICommand LookupCodeCommand { get; set; }

        public ICommand LookupStatusCommand { get; set; }


        public IProducedDocumentEditorView EditorView { get; private set; }

        protected IUnityContainer Container { get; private set; }

        protected IMessageBoxService MessageBoxService { get; private set; }

        protected ILookupDialogService LookupDialogService { get; private set; }

        protected IModalDialogService ModalDialogService { get; private set; }

        protected IValidationDialogService ValidationDialogService { get; set; }

        /// <summary>
        /// The document the dialog works on. It is replaced on every Create or Modify call.
        /// </summary>
        protected CrmDocument RecordBeingEdited { get; private set; }

        protected IPersistenceController PersistenceController { get; private set; }

        #endregion properties

        #region constructor

        public ProducedDocumentEditorPresenter(
            IUnityContainer container,
            IMessageBoxService messageBoxService,
            ILookupDialogService lookupDialogService,
            IModalDialogService modalDialogService,
            IProducedDocumentEditorView editorView,
            IValidationDialogService validationDialogService,
            ISequoiaEntityCpcCodePredictiveTextManager cpcPredictiveTextManager,
            ISequoiaEntityLookupService sequoiaEntityLookupService)
        {
            Container = container;
            MessageBoxService = messageBoxService;
            LookupDialogService = lookupDialogService;
            ModalDialogService = modalDialogService;
            EditorView = editorView;
            ValidationDialogService = validationDialogService;
            m_CpcPredictiveTextManager = cpcPredictiveTextManager;
            m_SequoiaEntityLookupService = sequoiaEntityLookupService;

            CreateCommands();

            EditorView.Presenter = this;
        }

        #endregion

        #region public

        public object GetDialogOutput()
        {
            // Always null. Both dialog callers ignore the output value.
            return null;
        }

        /// <summary>
        /// Reserving a checkpoint before AddCrmDocument lets a cancelled dialog roll the new
        /// document off the account as well as any field edits.
        /// </summary>
        public void CreateRecordInModalDialog(Account account, IPersistenceController persistenceController)
        {
            PersistenceController = persistenceController;
            PersistenceController.BeginCheckpoint();

            RecordBeingEdited = account.AddCrmDocument();

            SetupView();


            object result;
            // Ok keeps the changes by clearing the checkpoints. Any other result rolls back to the
            // checkpoint set above.
            if (ModalDialogService.ShowDialog(this, out result) == MessageDialogResult.Ok)
                PersistenceController.ClearCheckpoints();
            else
                PersistenceController.RollbackCheckpoint();
        }

        /// <summary>
        /// Unlike create, the view is bound before the checkpoint is begun. Edits are then rolled
        /// back or kept in the same way after the dialog closes.
        /// </summary>
        public void ModifyRecordInModalDialog(CrmDocument document, IPersistenceController persistenceController)
        {
            RecordBeingEdited = document;
            PersistenceController = persistenceController;

            SetupView();

            PersistenceController.BeginCheckpoint();

            object result;
            if (ModalDialogService.ShowDialog(this, out result) == MessageDialogResult.Ok)
                PersistenceController.ClearCheckpoints();
            else
                PersistenceController.RollbackCheckpoint();
        }

        #endregion public

        #region private / internal

        /// <summary>
        /// Only the commit and lookup commands are created here; AcceptCommand and CancelCommand
        /// are left for the host to set.
        /// </summary>
        private void CreateCommands()
        {
            var delegateCommandFactory = Container.Resolve<IDelegateCommandFactory>();

            CommitChangesCommand = delegateCommandFactory.CreateDelegateCommand<object>(CommitChangesCommandHandler);

            LookupCodeCommand = delegateCommandFactory.CreateDelegateCommand<string>(LookupCodeCommandHandler);
            LookupStatusCommand = delegateCommandFactory.CreateDelegateCommand<string>(LookupStatusCommandHandler);
        }

        private void LookupStatusCommandHandler(string status)
        {
            // A null status becomes an empty search text, so the lookup opens unfiltered rather
            // than receiving null.
            var searchText = string.IsNullOrEmpty(status) ? string.Empty : status;

            // The dictionary passes the dialog its caption, its description, the shared
            // persistence controller and the status query, so lookups read through the same
            // controller as the edit.
            var result = LookupDialogService.Lookup<DocumentStatus>(null, new Dictionary<string, object>
                                                                              {
                                                                                  {
                                                                                      "Title",
                                                                                      Resources.DocumentStatusLookupCaption
                                                                                      },
                                                                                      {
                                                                                  "Description",
                                                                                      Resources.DocumentStatusLookupDescription
                                                                                      },
                                                                                      {
                                                                                  "PersistenceController",
                                                                                      PersistenceController
                                                                                      },
                                                                                      {
                                                                                  "RdbQuery",
                                                                                      DocumentQueries.DocumentStatusLookupQuery()
                                                                                      },
                                                                                      {"LookupText", searchText}
                                                                              });

            // A cancelled or empty lookup leaves the current status unchanged.
            if (BusinessObjectFunctions.IsBusinessObjectNull(result))
                return;
            RecordBeingEdited.DocumentStatus = result;
        }

        private void LookupCodeCommandHandler(string code)
        {
            // As with status, a null or empty code is searched as an empty string.
            var searchText = string.IsNullOrEmpty(code) ? string.Empty : code;

            var result = LookupDialogService.Lookup<DocumentCode>(null, new Dictionary<string, object>
                                                                            {
                                                                                {"Title", Resources.DocumentCodeLookupCaption}, 
                                                                                {"Description", Resources.DocumentCodeLookupDescription}, 
                                                                                {"PersistenceController", PersistenceController}, 
                                                                                {"RdbQuery", 
                                                                                    DocumentQueries.DocumentCodeLookupQuery()
                                                                                },
                                                                                {"LookupText", searchText}                                                                          
                                                                            });

            // Only a real selection overwrites DocumentCode.
            if (BusinessObjectFunctions.IsBusinessObjectNull(result))
                return;
            RecordBeingEdited.DocumentCode = result;
        }
       
        private void CommitChangesCommandHandler(object obj)
        {
            // Failures from the document's own rules and from the CPC check are gathered into one
            // list, so the user sees them all in a single validation dialog.
            var validationResults = RecordBeingEdited.ValidateThis(FailedValidationType.ErrorInfo).ToList();
            var cpcValidationResult = ValidateCpcCodeIsValid();
            if (cpcValidationResult != null)
                validationResults.Add(cpcValidationResult);

            // AcceptCommand runs only when CheckAndNotify returns true. Otherwise the dialog stays
            // open for correction.
            if(ValidationDialogService.CheckAndNotify(validationResults))
                AcceptCommand.Execute(null);
        }

        private IFailedValidationResult ValidateCpcCodeIsValid()
        {
            // The CPC code is optional, so an empty value passes without a lookup.
            if (string.IsNullOrEmpty(RecordBeingEdited.CpcCode))
                return null;

            // Length is checked before any lookup. For example, "12345" fails here with the
            // invalid-code rule, while a seven-character code goes on to the existence check.
            if (RecordBeingEdited.CpcCode.Length != 7)
                return new FailedValidationResult { ErrorMessage = Resources.CpcCodeInvalidErrorMessage, ErrorType = FailedValidationType.ErrorInfo, RuleName = Resources.CpcCodeInvalidRuleName };

            // Single quotes are doubled inside the quoted filter, so a code containing O'B is sent
            // as O''B and stays inside the string literal.
            var query = new SequoiaQuery(string.Format("[Code] = '{0}'", RecordBeingEdited.CpcCode.Replace("'", "''")));
            var result = m_SequoiaEntityLookupService.Lookup(typeof (ICpcCodeLookup), query);
            // Any match is enough. No match gives the same message but the does-not-exist rule
            // name.
            if (result.Any())
                return null;

            return new FailedValidationResult { ErrorMessage = Resources.CpcCodeInvalidErrorMessage, ErrorType = FailedValidationType.ErrorInfo, RuleName = Resources.CpcDoesNotExistRuleName };
        }

        private void SetupView()
        {
            // The view gets a new BindingSource over the current record on each Create or Modify,
            // together with the controller the lookups use.
            EditorView.SetBindingSource(new BindingSource(RecordBeingEdited, string.Empty), PersistenceController);

            // Both flags are set before SetupCpcCodePredictiveText is called, so the suggestions
            // are built with these settings.
            m_CpcPredictiveTextManager.IsImportCpc = true;
            m_CpcPredictiveTextManager.C88EntryType = true;
            m_CpcPredictiveTextManager.SetupCpcCodePredictiveText(EditorView.ApplyPredictiveTextToCpcCode);
        }

        #endregion private / internal

        #region completefp

        /// <summary>
        /// The list presenter calls this right after the modal dialog returns, and it is passed
        /// straight on to the view.
        /// </summary>
        public void HostClosed()
        {
            EditorView.HostClosed();
        }
        #endregion completefp
    }
}
