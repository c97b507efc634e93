/*
 * Drives a modal dialog for editing an existing CRM CDS additional-information record or creating
 * a new one. Open wraps a given entity and Create wraps a fresh one; both bind a view object to
 * the view and subscribe to its property changes. When Code changes, a statement-code lookup fills
 * the read-only Level and ApplicableDeclarationTypes texts. Accepting runs the view's checks, then
 * domain validation on a copy, and only then writes edits into the wrapped entity, which
 * GetDialogOutput hands back. Open or Create must run before any command, HostClosed or
 * GetDialogOutput, since all of them read m_ViewObject.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using CYRETIX.Common;
using CYRETIX.Sequoia.Common.Domain.Entities.Crm;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Validation;
using CYRETIX.Sequoia.Common.Domain.Validation.OnDemand;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Client.Infrastructure.Lookup;
using CYRETIX.Sequoia.Client.Infrastructure.Services;
using CYRETIX.Sequoia.Common;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Validation;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.Client.Customs.CDS.Crm.AdditionalInformation
{
    public class CrmAdditionalInformationDialogPresenter : ICrmAdditionalInformationDialogPresenter, IModalDialogPresenter
    {
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
        private readonly ICrmAdditionalInformationDialogView m_View;
        /// <summary>
        /// Replaced with a new view object on each Open or Create call; every lookup and validation
        /// step reads the current one.
        /// </summary>
        private CrmCdsAdditionalInformationViewObject m_ViewObject;
        private readonly IDelegateCommandFactory m_DelegateCommandFactory;
        private readonly ISequoiaEntityLookupService m_LookupService;
        private readonly IValidationDialogService m_ValidationDialogService;
        private readonly ILookupHandler m_LookupHandler;
        /// <summary>
        /// Set only after both validation stages pass, so GetDialogOutput returns null after a
        /// cancel or a failed accept.
        /// </summary>
        private bool m_UserAccepted;

        public object View { get { return m_View; } }
        public Microsoft.Practices.Composite.Regions.IRegionManager RegionManager { get; set; }
        /// <summary>
        /// Assigned from outside rather than in CreateCommands; the accept and cancel handlers call
        /// these, so they must be set before the user can press either button.
        /// </summary>
        public ICommand AcceptCommand { get; set; }
        public ICommand CancelCommand { get; set; }
        public ICommand LookupAiStatementCodeCommand { get; private set; }
        public ICommand LookupProcedureCodeCommand { get; private set; }
        public ICommand LookupAdditionalProcedureCodesCommand { get; private set; }
        public ICommand AcceptChangesCommand { get; set; }
        public ICommand CancelChangesCommand { get; set; }

        public CrmAdditionalInformationDialogPresenter(IDomainEntitiesProvider domainEntitiesProvider, ICrmAdditionalInformationDialogView view,
            ISequoiaEntityLookupService lookupService, IDelegateCommandFactory delegateCommandFactory, IValidationDialogService validationDialogService, ILookupHandler lookupHandler)
        {
            m_DomainEntitiesProvider = domainEntitiesProvider;
            m_DelegateCommandFactory = delegateCommandFactory;
            m_LookupService = lookupService;
            m_ValidationDialogService = validationDialogService;
            m_LookupHandler = lookupHandler;
            m_View = view;
            // Commands exist before the view is given the presenter, so it never sees them unset.
            CreateCommands();
            m_View.SetPresenter(this);
        }

        private void CreateCommands()
        {
            LookupAiStatementCodeCommand = m_DelegateCommandFactory.CreateDelegateCommand<object>(LookupAiStatementCodeCommandHandler);
            LookupProcedureCodeCommand = m_DelegateCommandFactory.CreateDelegateCommand<object>(LookupProcedureCodeCommandHandler);
            LookupAdditionalProcedureCodesCommand = m_DelegateCommandFactory.CreateDelegateCommand<AdditionalProcedureCodeArg>(LookupAdditionalProcedureCodesCommandHandler);
            AcceptChangesCommand = m_DelegateCommandFactory.CreateDelegateCommand<object>(AcceptChangesCommandHandler);
            CancelChangesCommand = m_DelegateCommandFactory.CreateDelegateCommand<object>(CancelChangesCommandHandler);
        }

        private void LookupAiStatementCodeCommandHandler(object obj)
        {
            // The argument is cast with as, so a non-string parameter reaches the handler as null;
            // the same lookup type is queried by OnCodeChanged.
            m_LookupHandler.HandleLookup<ICdsAiStatementCodeLookup>(obj as string, m_ViewObject, "Code", "Code");
        }

        private void LookupProcedureCodeCommandHandler(object obj)
        {
            m_LookupHandler.HandleLookup<ICdsProcedureCodeLookup>(obj as string, m_ViewObject, "ProcedureCode", "Code");
        }

        private void LookupAdditionalProcedureCodesCommandHandler(AdditionalProcedureCodeArg arg)
        {
            // The target property comes from the argument, so this one command serves several
            // additional procedure code fields.
            m_LookupHandler.HandleLookup<ICdsProcedureAdditionalCodeLookup>(arg.Text, m_ViewObject, arg.PropertyNameToSet, "Code");
        }

        private void CancelChangesCommandHandler(object obj)
        {
            // Only forwards to the host's cancel command; m_UserAccepted stays false.
            CancelCommand.Execute(obj);
        }

        private void AcceptChangesCommandHandler(object obj)
        {
            // View checks run first and domain validation second; returning early at either stage
            // skips UpdateWrappedEntity and the accept command.
            if(!m_View.Validate())
                return;
            if(!ValidateInput())
                return;
            m_UserAccepted = true;
            // The wrapped entity is updated before AcceptCommand runs, so GetDialogOutput already
            // holds the edits when the host asks for them.
            m_ViewObject.UpdateWrappedEntity();
            AcceptCommand.Execute(obj);
        }

        private bool ValidateInput()
        {
            var validationErrors = Validate();
            // Its boolean result decides whether accepting continues.
            return m_ValidationDialogService.CheckAndNotify(validationErrors);
        }

        private IEnumerable<IFailedValidationResult> Validate()
        {
            // Commit-type validation that stops at error level.
            var validationContext = new ValidationContext()
                                        {
                                            ValidationLevel = ValidationLevel.Error,
                                            ValidationMode = ValidationMode.UpToSpecifiedLevel,
                                            ValidationType = ValidationType.Commit
                                        };

            // Validates a fresh copy built from the view object, so the unsaved edits are checked
            // without touching the wrapped entity. Each message is rewrapped with a fixed error
            // type, and ToList evaluates the query once.
            return GetClonedCdsAdditionalInformation().Validate(validationContext).Select(validationError =>
                                                                                            new FailedValidationResult()
                                                                                                {
                                                                                                    ErrorMessage = validationError.ErrorMessage,
                                                                                                    ErrorType = FailedValidationType.CrmCdsAdditionalInformationValidationError
                                                                                                }).Cast<IFailedValidationResult>().ToList();
        }

        private ICrmCdsAdditionalInformation GetClonedCdsAdditionalInformation()
        {
            // ValueInjecter's InjectFrom copies same-named properties from the view object onto
            // the new entity.
            var cdsAdditionalInformation = m_DomainEntitiesProvider.CreateSequoiaEntity<ICrmCdsAdditionalInformation>();
            cdsAdditionalInformation.InjectFrom(m_ViewObject);
            return cdsAdditionalInformation;
        }

        public void HostClosing(ref bool cancel)
        {
        }

        public void HostClosed()
        {
            // Undoes the subscription made in Setup.
            m_ViewObject.PropertyChanged -= OnViewObjectPropertyChanged;
        }

        public void Open(ICrmCdsAdditionalInformation additionalInformation)
        {
            m_ViewObject = new CrmCdsAdditionalInformationViewObject(additionalInformation);
            m_View.SetBindingSource(m_ViewObject);
            // An opened record starts clean while a created one starts dirty, so a new record
            // counts as changed even if untouched.
            m_ViewObject.IsDirty = false;
            Setup();
            // Called directly because the handler only reacts to later changes, and the derived
            // texts must match the code loaded with the entity.
            OnCodeChanged();
        }

        public void Create()
        {
            var cdsAdditionalInformation = m_DomainEntitiesProvider.CreateSequoiaEntity<ICrmCdsAdditionalInformation>();
            m_ViewObject = new CrmCdsAdditionalInformationViewObject(cdsAdditionalInformation) {IsDirty = true};
            m_View.SetBindingSource(m_ViewObject);
            Setup();
        }

        public object GetDialogOutput()
        {
            if(!m_UserAccepted)
                return null;
            // IsDirty lets the host tell an accepted but unchanged record from an edited one.
            return new CdsAddtionalInformationDialogOutputArgs{IsDirty = m_ViewObject.IsDirty, CrmCdsAdditionalInformation = m_ViewObject.WrappedEntity};
        }

        private void Setup()
        {
            // Removing first keeps at most one subscription if Setup runs again on the same view
            // object.
            m_ViewObject.PropertyChanged -= OnViewObjectPropertyChanged;
            m_ViewObject.PropertyChanged += OnViewObjectPropertyChanged;
        }

        private void OnViewObjectPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // The name comes from an expression, so renaming Code keeps this comparison in step.
            if(e.PropertyName == Utilities.GetMemberName<CrmCdsAdditionalInformationViewObject>(vo => vo.Code))
            {
                OnCodeChanged();
            }
        }

        private void OnCodeChanged()
        {
            // Cleared first, so an empty or unknown code leaves no stale text behind.
            m_ViewObject.ApplicableDeclarationTypes = "";
            if(string.IsNullOrEmpty(m_ViewObject.Code))
                return;
            // Single quotes are doubled to escape the filter literal; for example, O'B becomes
            // ([Code] = 'O''B').
            var cdsAiStatementCodeLookup = m_LookupService.GetSingleLookup<ICdsAiStatementCodeLookup>("([Code] = '{0}')", m_ViewObject.Code.Replace("'", "''"));
            // Runs before the null check below because SetCodeLevel handles a missing lookup
            // itself.
            SetCodeLevel(cdsAiStatementCodeLookup);
            if (string.IsNullOrEmpty(cdsAiStatementCodeLookup?.Code))
                return;
            // Both flags are tested before either one alone; a code with neither flag leaves the
            // text empty.
            if(cdsAiStatementCodeLookup.IsExport && cdsAiStatementCodeLookup.IsImport)
            {
                m_ViewObject.ApplicableDeclarationTypes = "Import and Export";
                return;
            }
            if(cdsAiStatementCodeLookup.IsExport)
            {
                m_ViewObject.ApplicableDeclarationTypes = "Export";
                return;
            }
            if(cdsAiStatementCodeLookup.IsImport)
            {
                m_ViewObject.ApplicableDeclarationTypes = "Import";
            }
        }

        private void SetCodeLevel(ICdsAiStatementCodeLookup codeLookup)
        {
            // No match or item-only gives "Item"; both flags give "Header and Item"; anything
            // else, header-only or neither flag, falls through to "Header".
            if(string.IsNullOrEmpty(codeLookup?.Code) || (!codeLookup.IsHeader && codeLookup.IsItem))
            {
                m_ViewObject.Level = "Item";
                return;
            }
            if(codeLookup.IsHeader && codeLookup.IsItem)
            {
                m_ViewObject.Level = "Header and Item";
                return;
            }
            m_ViewObject.Level = "Header";
        }
    }
}
