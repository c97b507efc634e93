/*
 * Takes a declaration response EDI message (CUSRES, CUSRES report or UKCRES), pulls out its
 * declaration UCR and any part number, and looks up the matching Declaration through a persistence
 * manager. Execute picks one of three extractor methods by the message's runtime type. Each
 * extractor also stores a shortened part number in an instance field. LookupDeclaration then
 * queries by DUCR and uses that stored part number only when more than one declaration matches.
 * Results come back through DeclarationFound and DeclarationSummary, and a nested validator
 * requires SourceMessage to be set or bound once the activity sits in a workflow.
 */
namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory04A.Cusres
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Reflection;
    using System.Workflow.ComponentModel;
    using System.Workflow.ComponentModel.Compiler;
    using System.Workflow.Runtime;
    using CYRETIX.Common;
    using CYRETIX.Common.Logging;
    using CYRETIX.Sequoia.BusinessObjectModel;
    using CYRETIX.Sequoia.BusinessObjectModel.Factory;
    using CYRETIX.Sequoia.Common.Resources;
    using CYRETIX.Sequoia.EdiMessages;
    using CYRETIX.Sequoia.EdiMessages.Edifact.Directory04A.Cusres;
    using CYRETIX.Sequoia.EdiMessages.Edifact.Directory04A.Ukcres;
    using CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities;
    using FensaFen.Persistence;

    /// <summary>
    /// Attaches the nested validator, so workflow validation runs CheckSourceMessage against this
    /// activity.
    /// </summary>
    [ActivityValidator(typeof(FindDeclarationFromCusresActivity.FindDeclarationFromCusresActivityValidator))]
    public class FindDeclarationFromCusresActivity : Activity
    {
        #region Public Properties

        /// <summary>
        /// Registered as a dependency property so a workflow can bind SourceMessage. The registered
        /// name is taken from the property expression rather than from a string literal.
        /// </summary>
        public static readonly DependencyProperty SourceMessageProperty =
        DependencyProperty.Register(Utilities.GetMemberName<FindDeclarationFromCusresActivity>(activity => activity.SourceMessage)
            , typeof(IEdiMessage), 
            typeof(FindDeclarationFromCusresActivity));

        public IEdiMessage SourceMessage
        {
            get
            {
                return (IEdiMessage)GetValue(SourceMessageProperty);
            }
            set
            {
                SetValue(SourceMessageProperty, value);
            }
        }

        /// <summary>
        /// A plain field rather than a dependency property, so it cannot be bound. Only Execute
        /// assigns it.
        /// </summary>
        private bool declarationFound; // OUT

        public bool DeclarationFound
        {
            get
            {
                return this.declarationFound;
            }
            private set
            {
                this.declarationFound = value;
            }
        }

        /// <summary>
        /// Assigned only when a declaration is found. It starts out null and is not cleared on the
        /// not-found paths.
        /// </summary>
        private BusinessObjectSummary declarationSummary; // OUT

        public BusinessObjectSummary DeclarationSummary
        {
            get
            {
                return this.declarationSummary;
            }
            private set
            {
                this.declarationSummary = value;
            }
        }

        #endregion Public Properties

        #region Fields

        /// <summary>
        /// A single static logger shared by all instances, keyed to the declaring type.
        /// </summary>
        [NonSerialized]
        private static readonly ILoggingService Logger = new LoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Holds at most the first three characters of the message's part value. It stays null when
        /// the part is missing or is one character long. The extractors set it as a side effect, so
        /// extraction must run before LookupDeclaration reads it through
        /// GetDeclarationFromPartNumber.
        /// </summary>
        private string m_DeclarationUcrPartNumber;

        #endregion Fields

        #region Constructors and Destructors

        public FindDeclarationFromCusresActivity()
        {
            this.InitializeComponent();
        }

        #endregion Constructors and Destructors

        #region Methods

        protected override ActivityExecutionStatus Execute(ActivityExecutionContext executionContext)
        {
            // Precondition on the message type, checked before any extraction.
            Guard.Check.IsIDeclarationResponseMessage(SourceMessage);

            string declarationUcr = null;

            // These type checks are independent. A message matching none of them leaves
            // declarationUcr null, which the empty check below then handles.
            if (SourceMessage is CusresMessage)
                declarationUcr = GetDeclarationUcrFromCusresMessage(SourceMessage as CusresMessage);

            if (SourceMessage is CusresReportMessage)
                declarationUcr = GetDeclarationUcrFromCusresReportMessage(SourceMessage as CusresReportMessage);

            if (SourceMessage is UkcresMessage)
                declarationUcr = GetDeclarationUcrFromUkcresMessage(SourceMessage as UkcresMessage);

            // Covers both the empty string the extractors return when there is no DUCR and the
            // null left by an unmatched message type.
            if (string.IsNullOrEmpty(declarationUcr))
            {
                Logger.Debug("No DUCR to search on");
                DeclarationFound = false;
                return ActivityExecutionStatus.Closed;
            }

            // LookupDeclaration returns null on no match and also when several declarations match
            // but none has the recorded part number.
            var declaration = LookupDeclaration(declarationUcr);

            if (declaration.IsBusinessObjectNull())
            {
                Logger.DebugFormat("Unable to find a declaration for: {0}", declarationUcr);
                DeclarationFound = false;
            }
            else
            {
                Logger.Debug("Got the declaration");
                DeclarationFound = true;
                // The summary carries only the declaration ID and the Declaration type, not the
                // loaded entity.
                DeclarationSummary = BusinessObjectSummary.Create(declaration.DeclarationID, typeof(Declaration));
            }

            return ActivityExecutionStatus.Closed;
        }

        private string GetDeclarationUcrFromCusresMessage(CusresMessage message)
        {
            if (message.DeclarationUcr == null)
            {
                Logger.Debug("No DUCR in CusresMessage");
                return string.Empty;
            }

            // A part must be longer than one character to be recorded. For example, "1234" is
            // stored as "123", "12" is kept as "12", and "1" is ignored. An ignored part leaves
            // any earlier value in the field.
            if (message.DeclarationUcr.Part != null && message.DeclarationUcr.Part.Length > 1)
            {
                Logger.DebugFormat("Recording Part Number: {0} from CusresMessage", message.DeclarationUcr.Part);
                this.m_DeclarationUcrPartNumber = message.DeclarationUcr.Part.Length > 3 ? message.DeclarationUcr.Part.Substring(0, 3) : message.DeclarationUcr.Part;
            }

            return message.DeclarationUcr.Number;
        }

        private string GetDeclarationUcrFromCusresReportMessage(CusresReportMessage message)
        {
            if (message.DeclarationUcr == null)
            {
                Logger.Debug("No DUCR in CusresReportMessage");
                return string.Empty;
            }

            if (message.DeclarationUcr.Part != null && message.DeclarationUcr.Part.Length > 1)
            {
                Logger.DebugFormat("Recording Part Number: {0} from CusresReportMessage", message.DeclarationUcr.Part);
                this.m_DeclarationUcrPartNumber = message.DeclarationUcr.Part.Length > 3 ? message.DeclarationUcr.Part.Substring(0, 3) : message.DeclarationUcr.Part;
            }

            return message.DeclarationUcr.Number;
        }

        private string GetDeclarationUcrFromUkcresMessage(UkcresMessage message)
        {
            // For UKCRES, the DUCR and its part come from the RFF entry reference segment rather
            // than from a DeclarationUcr object.
            if (message.RffEntryReference.DeclarationUcr == null)
            {
                Logger.Debug("No DUCR in UkcresMessage");
                return string.Empty;
            }

            // Same length rule and three-character cut as the CUSRES extractors.
            if (message.RffEntryReference.DeclarationUcrPart != null && message.RffEntryReference.DeclarationUcrPart.Length > 1)
            {
                Logger.DebugFormat("Recording DUCR Part: {0} from UkcresMessage", message.RffEntryReference.DeclarationUcrPart);
                this.m_DeclarationUcrPartNumber = message.RffEntryReference.DeclarationUcrPart.Length > 3 ? message.RffEntryReference.DeclarationUcrPart.Substring(0, 3) : message.RffEntryReference.DeclarationUcrPart;
            }

            return message.RffEntryReference.DeclarationUcr;
        }

        private Declaration LookupDeclaration(string declarationUcr)
        {
            Logger.DebugFormat("Loooking for DUCR: {0}", declarationUcr);

            // A new persistence manager is created for every lookup.
            var pm = new PersistenceManagerFactory().CreatePersistenceManager();

            Logger.Info(x => x.Message("About to invoke RDP Query library to GetDeclarationFromDucr for DUCR matching: [{0}]", declarationUcr));

            // Every declaration registered against this DUCR is returned, not just the first.
            var declarations = pm.GetEntities<Declaration>(RdbQueryLibrary.GetDeclarationFromDucr(declarationUcr));

            if (declarations.Count == 0)
            {
                Logger.DebugFormat("Unable to find declaration for DUCR: {0}", declarationUcr);
                return null;
            }

            // A single match is returned without checking the part number.
            if (declarations.Count > 1)
                // We have an intermodal trader, so there are two declarations registered against the DUCR
                return GetDeclarationFromPartNumber(declarations);

            return declarations[0];
        }

        private Declaration GetDeclarationFromPartNumber(IEnumerable<Declaration> declarations)
        {
            Logger.DebugFormat("Looking for declaration with Part Number: {0}", m_DeclarationUcrPartNumber);
            // Keeps the first declaration whose SAD header part number equals the recorded one. If
            // no part was recorded, the field is null, so only a declaration with a null part
            // number matches. With no match, FirstOrDefault gives null and the caller reports not
            // found.
            return declarations
                .Where(declaration => declaration.SadHeader.DeclartionUcrPartNumber == m_DeclarationUcrPartNumber)
                .FirstOrDefault();
        }

        /// <summary>
        /// Sets the activity name used in the workflow.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode]
        private void InitializeComponent()
        {
            this.Name = "FindDeclarationFromCusresActivity";
        }

        #endregion Methods

        #region Activity Validation

        /// <summary>
        /// Passes when SourceMessage has a value or a binding. Otherwise it adds a NotSetProperty
        /// error that is not a warning, naming the property so it can be reported on it.
        /// </summary>
        static void CheckSourceMessage(FindDeclarationFromCusresActivity activity, ValidationErrorCollection errors)
        {
            if (activity.SourceMessage != null || activity.GetBinding(SourceMessageProperty) != null)
                return;

            string propertyName = activity.GetMemberName(x => x.SourceMessage);

            ValidationError validationError = new ValidationError(
                string.Format(WorkflowStringResources.PropertyMustBeBoundOrNotNull, propertyName),
                (int)ValidationErrorCode.NotSetProperty, false, propertyName);

            errors.Add(validationError);
        }

        #endregion Activity Validation

        private class FindDeclarationFromCusresActivityValidator : ActivityValidator
        {
            #region Overridden Methods

            /// <summary>
            /// Rejects any object that is not this activity type by throwing rather than returning
            /// an error. It then keeps the base errors and adds its own check on top of them.
            /// </summary>
            public override ValidationErrorCollection ValidateProperties(ValidationManager manager, object obj)
            {
                FindDeclarationFromCusresActivity activity = obj as FindDeclarationFromCusresActivity;
                if (activity == null)
                    throw new InvalidOperationException(string.Format(WorkflowStringResources.InvalidActivityType, obj.GetType(), typeof(FindDeclarationFromCusresActivity)));

                ValidationErrorCollection errors = base.ValidateProperties(manager, obj);

                // A parentless activity gets only the base validation, so an unbound SourceMessage
                // passes on its own.
                if (activity.Parent == null)
                {
                    // Validate is only performed when the activity has a parent, i.e. whilst in a workflow.
                    return errors;
                }

                CheckSourceMessage(activity, errors);

                return errors;
            }

            #endregion Overridden Methods
        }
    }
}
