/*
 * Runs a modal dialog that edits one CDS document certificate/authorisation additional reference.
 * Open wraps an existing entity and Create wraps a new one in a view object bound to the view.
 * Lookup commands pass the user's text through the lookup handler to fill view-object properties,
 * and the Status and additional-procedure-code lookups are narrowed by the current Type or
 * ProcedureCode. Accept runs view validation and then commit-level domain validation on a copy,
 * and only then writes the view object back to the wrapped entity and records acceptance for
 * GetDialogOutput. Open or Create must run before any command or host callback, since they all
 * dereference the view object.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Text;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Client.Infrastructure.Events;
using CYRETIX.Sequoia.Client.Infrastructure.Lookup;
using CYRETIX.Sequoia.Client.Infrastructure.Services;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Crm;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.Query;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Common.Domain.Validation;
using CYRETIX.Sequoia.Common.Domain.Validation.OnDemand;
using CYRETIX.Sequoia.Common.Query;
using Omu.ValueInjecter;
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Composite.Regions;
using CYRETIX.Sequoia.Client.Customs.CDS.Crm.AdditionalInformation;
using CYRETIX.Sequoia.Client.Customs.CDS.Properties;
using CYRETIX.Sequoia.Common.Validation;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using CYRETIX.Sequoia.Common;

namespace CYRETIX.Sequoia.Client.Customs.CDS.Crm.AdditionalReference
{
    // ReSharper disable once InconsistentNaming
    public class AdditionalReferenceDialogPresenter :
        IAdditionalReferenceDialogPresenter, IModalDialogPresenter
    {
        // ReSharper disable once InconsistentNaming
        private static readonly ILoggingService Logger =
            new LoggerFactory().GetLoggingService(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
        private readonly IAdditionalReferenceDialogView m_View;
        /// <summary>
        /// Null until Open or Create assigns it, and replaced on each of those calls.
        /// </summary>
        private AdditionalReferenceViewObject m_ViewObject;
        private readonly IDelegateCommandFactory m_DelegateCommandFactory;
        private readonly ISequoiaEntityLookupService m_LookupService;
        private readonly IValidationDialogService m_ValidationDialogService;
        /// <summary>
        /// Set only after a fully validated accept; GetDialogOutput returns null while it is false.
        /// </summary>
        private bool m_ChangedAccepted = false;
        private readonly IEventAggregator m_EventAggregator;
        private readonly ILookupHandler m_LookupHandler;

        public AdditionalReferenceViewObject ViewObject
        {
            get { return m_ViewObject; }
        }

        public object View
        {
            get { return m_View; }
        }

        public IRegionManager RegionManager { get; set; }

        /// <summary>
        /// Gets and sets the accept command.
        /// </summary>
        public ICommand AcceptCommand { get; set; }

        /// <summary>
        /// Gets and sets the cancel command to be used by the view to close a host container.
        /// </summary>
        public ICommand CancelCommand { get; set; }

        /// <summary>
        /// Gets and sets the Type lookup 
        /// </summary>
        public ICommand LookupTypeCommand { get; private set; }

        /// <summary>
        /// Gets and sets the ProcedureCode lookup
        /// </summary>
        public ICommand LookupProcedureCodeCommand { get; private set; }

        /// <summary>
        /// Typed with AdditionalProcedureCodeArg, which carries both the typed text and the target
        /// property name, so one command can fill several properties.
        /// </summary>
        public ICommand LookupAdditionalProcedureCodesCommand { get; private set; }

        /// <summary>
        /// Gets and sets the AuthorisationHolderType lookup
        /// </summary>
        public ICommand LookupAuthorisationTypeCommand { get; private set; }

        /// <summary>
        /// Gets and sets the command that shows the document authorisation information dialog
        /// </summary>
        public ICommand ShowDocumentAuthorisationInformationDialogCommand { get; private set; }

        /// <summary>
        /// Accepts the changes.
        /// </summary>
        /// <value>The accepts the changes command.</value>
        public ICommand AcceptChangesCommand { get; set; }

        /// <summary>
        /// Cancels the changes.
        /// </summary>
        /// <value>The cancel changes command.</value>
        public ICommand CancelChangesCommand { get; set; }

        /// <summary>
        /// Gets and sets the lookup status
        /// </summary>
        public ICommand LookupStatusCommand { get; private set; }

        public AdditionalReferenceDialogPresenter(
            IDomainEntitiesProvider domainEntitiesProvider,
            IAdditionalReferenceDialogView view,
            ISequoiaEntityLookupService lookupService,
            IDelegateCommandFactory delegateCommandFactory,
            IValidationDialogService validationDialogService,
            IMessageBoxService messageBoxService,
            IEventAggregator eventAggregator,
            ILookupHandler lookupHandler)
        {
            m_DomainEntitiesProvider = domainEntitiesProvider;
            m_DelegateCommandFactory = delegateCommandFactory;
            m_LookupService = lookupService;
            m_ValidationDialogService = validationDialogService;
            m_View = view;


            m_EventAggregator = eventAggregator;
            m_LookupHandler = lookupHandler;

            // Commands are created before SetPresenter so they already exist when the view
            // receives the presenter.
            CreateCommands();

            m_View.SetPresenter(this);
        }

        private void CreateCommands()
        {
            LookupTypeCommand = m_DelegateCommandFactory.CreateDelegateCommand<object>(LookupTypeCommandHandler);
            LookupStatusCommand = m_DelegateCommandFactory.CreateDelegateCommand<object>(LookupStatusCommandHandler);
            LookupProcedureCodeCommand = m_DelegateCommandFactory.CreateDelegateCommand<object>(LookupProcedureCodeCommandHandler);
            LookupAdditionalProcedureCodesCommand = m_DelegateCommandFactory.CreateDelegateCommand<AdditionalProcedureCodeArg>(LookupAdditionalProcedureCodesCommandHandler);

            AcceptChangesCommand = m_DelegateCommandFactory.CreateDelegateCommand<object>(AcceptChangesCommandHandler);
            CancelChangesCommand = m_DelegateCommandFactory.CreateDelegateCommand<object>(CancelChangesCommandHandler);
            LookupAuthorisationTypeCommand = m_DelegateCommandFactory.CreateDelegateCommand<object>(LookupAuthorisationTypeCommandHandler);

            ShowDocumentAuthorisationInformationDialogCommand = m_DelegateCommandFactory.CreateDelegateCommand<object>(ShowDocumentAuthorisationInformationDialogCommandHandler);
        }

        /// <summary>
        /// The presenter does not show the dialog itself; it publishes a ShowInformationDialogEvent
        /// with a fixed 450x250 size and no extra payload, and HostClosed later publishes the
        /// matching close event.
        /// </summary>
        private void ShowDocumentAuthorisationInformationDialogCommandHandler(object obj)
        {
            var title = Properties.Resources.CdsDocumentAuthorisationInformationCaption;
            var caption = Properties.Resources.CdsDocumentAuthorisationInformationTitle;
            var message = Properties.Resources.CdsDocumentAuthorisationInformationMessage;
            var size = new Size(450, 250);

            var eventArgs = new ShowInformationDialogEventArgs(title, caption, message, size, null);
            m_EventAggregator.GetEvent<ShowInformationDialogEvent>().Publish(eventArgs);
        }

        private void LookupAuthorisationTypeCommandHandler(object obj)
        {
            // The lookup handler writes the chosen row's Code into the property named here on the
            // view object; obj as string gives null when the argument is not a string.
            const string displayMemeber = "Code";
            const string propertyNameToSet = "AuthorisationHolderType";

            m_LookupHandler.HandleLookup<ICdsAuthorisationHolderTypeLookup>(
                    obj as string,
                    m_ViewObject,
                    propertyNameToSet,
                    displayMemeber);
        }

        private void LookupTypeCommandHandler(object obj)
        {
            const string displayMemeber = "Code";
            const string propertyNameToSet = "Type";

            m_LookupHandler.HandleLookup<ICdsDocumentCodeLookup>(
                    obj as string,
                    m_ViewObject,
                    propertyNameToSet,
                    displayMemeber);
        }

        /// <summary>
        /// Builds a custom filter instead of the plain lookup so that statuses can be restricted to
        /// the current document type.
        /// </summary>
        private void LookupStatusCommandHandler(object obj)
        {
            const string displayMemeber = "Code";
            const string propertyNameToSet = "Status";

            var sb = new StringBuilder();
            // The {0} placeholders are not formatted here; the query text is handed to the lookup
            // handler with them still in place.
            sb.Append("([Code] Like '%{0}%' OR [Description] Like '%{0}%')");

            // Without a Type the filter matches on code or description only; with Type "A'B" the
            // clause becomes " AND [DocumentType] = 'A''B'", because single quotes are doubled
            // before being embedded.
            if (!string.IsNullOrEmpty(m_ViewObject.Type))
            {
                sb.Append(string.Format(" AND [DocumentType] = '{0}'", m_ViewObject.Type.Replace("'", "''")));
            }

            ISequoiaQuery query = new SequoiaQuery(sb.ToString());

            m_LookupHandler.HandleLookupWithCustomQuery<ICdsDocumentStatusLookup>(
                obj as string,
                m_ViewObject,
                propertyNameToSet,
                displayMemeber,
                query);
        }

        private void LookupProcedureCodeCommandHandler(object obj)
        {
            const string displayMemeber = "Code";
            const string propertyNameToSet = "ProcedureCode";

            m_LookupHandler.HandleLookup<ICdsProcedureCodeLookup>(
                obj as string,
                m_ViewObject,
                propertyNameToSet,
                displayMemeber);
        }

        /// <summary>
        /// Same pattern as the Status lookup, filtered by ProcedureCode; the text and the target
        /// property both come from arg, so a null arg would throw.
        /// </summary>
        private void LookupAdditionalProcedureCodesCommandHandler(AdditionalProcedureCodeArg arg)
        {
            const string displayMemeber = "Code";

            var sb = new StringBuilder();
            sb.Append("([Code] Like '%{0}%' OR [Description] Like '%{0}%')");

            if (!string.IsNullOrEmpty(m_ViewObject.ProcedureCode))
            {
                sb.Append(string.Format(" AND [ProcedureCode] = '{0}'", m_ViewObject.ProcedureCode.Replace("'", "''")));
            }

            ISequoiaQuery query = new SequoiaQuery(sb.ToString());

            m_LookupHandler.HandleLookupWithCustomQuery<ICdsProcedureAdditionalCodeLookup>(
                arg.Text,
                m_ViewObject,
                arg.PropertyNameToSet,
                displayMemeber,
                query);
        }

        private void CancelChangesCommandHandler(object obj)
        {
            // CancelCommand is assigned by the host; this handler only forwards to it and leaves
            // the wrapped entity untouched.
            CancelCommand.Execute(obj);
        }

        /// <summary>
        /// Order matters: view-level checks first, then domain commit validation, and only when
        /// both pass is the view object copied into the wrapped entity, so a failed or cancelled
        /// dialog never alters it.
        /// </summary>
        private void AcceptChangesCommandHandler(object obj)
        {
            if (!m_View.Validate())
            {
                return;
            }


            if (!ValidateInput())
            {
                return;
            }


            m_ViewObject.UpdateWrappedEntity();
            // Must be set before AcceptCommand runs, since the host may read GetDialogOutput as a
            // result of that command.
            m_ChangedAccepted = true;

            AcceptCommand.Execute(obj);
        }

        private bool ValidateInput()
        {
            // Its boolean result alone decides whether the accept goes ahead.
            var validationResults = Validate();

            return m_ValidationDialogService.CheckAndNotify(validationResults);
        }

        /// <summary>
        /// Validation runs on a freshly built entity rather than on the wrapped one, so the wrapped
        /// entity stays unchanged until the accept succeeds.
        /// </summary>
        private IEnumerable<IFailedValidationResult> Validate()
        {
            // Error level with UpToSpecifiedLevel and Commit type applies the checks that a commit
            // would apply, limited to errors.
            IValidationContext validationContext = new ValidationContext
                                                       {
                                                           ValidationLevel = ValidationLevel.Error,
                                                           ValidationMode = ValidationMode.UpToSpecifiedLevel,
                                                           ValidationType = ValidationType.Commit
                                                       };

            // Each domain validation error becomes a FailedValidationResult of type
            // ViewValidation; ToList materialises the results so that validation runs once.
            return GetClonedCdsAdditionalReference()
                .Validate(validationContext)
                .Select(validationError => new FailedValidationResult
                                               {
                                                   ErrorMessage = validationError.ErrorMessage,
                                                   ErrorType = FailedValidationType.ViewValidation
                                               })
                .Cast<IFailedValidationResult>()
                .ToList();
        }

        /// <summary>
        /// Creates a new entity from the provider and copies the view object's values into it.
        /// </summary>
        private ICrmCdsDocumentCertificateAuthorisationAdditionalReference
            GetClonedCdsAdditionalReference()
        {
            // Get a clone of the wrapped entity
            var crmCdsDocumentCertificateAuthorisation = 
                m_DomainEntitiesProvider.CreateSequoiaEntity<ICrmCdsDocumentCertificateAuthorisationAdditionalReference>();

            // ValueInjecter's InjectFrom copies properties whose names and types match, so only
            // view-object properties that mirror the entity's are carried over.
            crmCdsDocumentCertificateAuthorisation.InjectFrom(m_ViewObject);

            return crmCdsDocumentCertificateAuthorisation;
        }

        #region IModalDialogPresenter Implementation
        /// <summary>
        /// Never cancels closing; unsaved edits are simply discarded unless accepted.
        /// </summary>
        public void HostClosing(ref bool cancel)
        {
        }

        public void HostClosed()
        {
            // Detaches the handler added in Setup so the view object no longer calls back into
            // this presenter.
            m_ViewObject.PropertyChanged -= OnViewObjectPropertyChanged;
            
            // Targets the authorisation information view by name so that an information dialog
            // opened by ShowDocumentAuthorisationInformationDialogCommand closes along with this
            // dialog.
            var eventArgs = new CloseInformationDialogEventArgs
                                {
                                    ViewName = "view://core/CDS_Document_AuthorisationView"
                                };

            m_EventAggregator.GetEvent<CloseInformationDialogEvent>().Publish(eventArgs);
        }

        #endregion


        public void Open(
            ICrmCdsDocumentCertificateAuthorisationAdditionalReference documentCertificateAuthorisations)
        {
           

            m_ViewObject = new AdditionalReferenceViewObject(documentCertificateAuthorisations);


            m_View.SetBindingSource(m_ViewObject);
            // Cleared after SetBindingSource so the opened entity starts as unchanged whatever
            // binding did.
            m_ViewObject.IsDirty = false;
            Setup();

            // Fills the applicable declaration text for the Type already on the entity, since the
            // property-changed handler only reacts to later edits.
            UpdateApplicableTypeDescription();
        }

        public void Create()
        {
            var entity = m_DomainEntitiesProvider.CreateSequoiaEntity<ICrmCdsDocumentCertificateAuthorisationAdditionalReference>();

            m_ViewObject = new AdditionalReferenceViewObject(entity);
            // A new entity counts as changed from the start, so IsDirty in the output is true even
            // if no field is edited.
            m_ViewObject.IsDirty = true;
            m_View.SetBindingSource(m_ViewObject);
            Setup();
        }

        private void Setup()
        {
           
            // Removing before adding keeps exactly one subscription even if Setup runs again on
            // the same view object.
            m_ViewObject.PropertyChanged -= OnViewObjectPropertyChanged;

            m_ViewObject.PropertyChanged += OnViewObjectPropertyChanged;
        }

        private void OnViewObjectPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // Compares against a name taken from a lambda, so renaming Type keeps this check in
            // step; other property changes are ignored.
            if (e.PropertyName == CYRETIX.Common.Utilities.GetMemberName<AdditionalReferenceViewObject>(x => x.Type))
            {
                UpdateApplicableTypeDescription();
            }
        }

        private void UpdateApplicableTypeDescription()
        {
            // Cleared first so a stale description never survives a Type change, including a
            // change to empty.
            m_ViewObject.ApplicableDeclarationTypes = "";

            if (string.IsNullOrEmpty(m_ViewObject.Type))
                return;

            // Exact-code lookup with quotes doubled; a missing row or an empty Code leaves the
            // text blank.
            var lookup = m_LookupService.GetSingleLookup<ICdsDocumentCodeLookup>(
                    "([Code] = '{0}')", m_ViewObject.Type.Replace("'", "''"));

            if (string.IsNullOrEmpty(lookup?.Code))
                return;

            // Flags map as follows: both set gives "Import and Export", only export gives
            // "Export", only import gives "Import", and neither leaves the empty string.
            if (lookup.IsExport && lookup.IsImport)
            {
                m_ViewObject.ApplicableDeclarationTypes = "Import and Export";
                return;
            }

            if (lookup.IsExport)
            {
                m_ViewObject.ApplicableDeclarationTypes = "Export";
                return;
            }

            if (lookup.IsImport)
            {
                m_ViewObject.ApplicableDeclarationTypes = "Import";
            }
        }

        /// <summary>
        /// Returns null unless accept succeeded, otherwise the wrapped entity together with the
        /// view object's dirty flag.
        /// </summary>
        public object GetDialogOutput()
        {
            if (!m_ChangedAccepted)
                return null;

            var output = new AdditionalReferenceDialogOutputArgs
                         {
                             AdditionalReference = m_ViewObject.WrappedEntity,
                             IsDirty = m_ViewObject.IsDirty
                         };

            return output;
        }
    }
}
