/*
 * Finds the one NctsMovement that a Cusres96BMessage refers to and exposes it as a
 * BusinessObjectSummary for later workflow steps. Execute casts SourceMessage and picks a lookup
 * key. A non-empty document number from the beginning-of-message segment goes to the MRN query.
 * Otherwise the reference number of an "ABE" reference segment goes to the LRN query. GetMovement
 * runs the chosen query and sets NctsMovementSummary only when exactly one movement matches. The
 * nested validator, attached through the attribute, checks at workflow validation that
 * SourceMessage is either set or bound.
 */
using System;
using System.CodeDom;
using System.Linq;
using CYRETIX.Common;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.BusinessObjectModel.Factory;
using CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary;
using CYRETIX.Sequoia.Common.Resources;
using FensaFen.Persistence.Rdb;
using System.Workflow.ComponentModel;
using System.Workflow.ComponentModel.Compiler;
using CYRETIX.Sequoia.EdiMessages;
using CYRETIX.Sequoia.EdiMessages.Edifact.Directory96B.Cusres;

namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory96B
{
    [ActivityValidator(typeof(FindMovementFromReferencesActivityValidator))]
    public class FindMovementFromReferencesActivity : Activity
    {
        #region Dependency Properties

        /// <summary>
        /// Registered as a dependency property so SourceMessage can be bound to another activity's
        /// output, which the validator accepts in place of a direct value.
        /// </summary>
        public static readonly DependencyProperty SourceMessageProperty = DependencyProperty.Register(Utilities.GetMemberName<FindMovementFromReferencesActivity>(x => x.SourceMessage), typeof(IEdiMessage), typeof(FindMovementFromReferencesActivity));

        #endregion

        public FindMovementFromReferencesActivity()
        {
            InitializeComponent();
        }

        public IEdiMessage SourceMessage
        {
            get { return (IEdiMessage)GetValue(SourceMessageProperty); }
            set { SetValue(SourceMessageProperty, value); }
        }

        /// <summary>
        /// Set only by GetMovement during Execute, so it stays null before execution or when
        /// Execute throws.
        /// </summary>
        private BusinessObjectSummary _nctsMovementSummary;

        public BusinessObjectSummary NctsMovementSummary
        {
            get { return _nctsMovementSummary; }
            private set { _nctsMovementSummary = value; }
        }


        protected override ActivityExecutionStatus Execute(ActivityExecutionContext executionContext)
        {
            // A null SourceMessage or any other message type fails here, before any lookup is
            // attempted.
            var cusresMessage = SourceMessage as Cusres96BMessage;
            if (cusresMessage == null)
                throw new InvalidPropertyValueException("Invalid message to process");

            // The document number wins when present; the reference segments are searched only when
            // it is null or empty.
            var lrn = cusresMessage.BeginningOfMessage.DocumentNumber;
            if (string.IsNullOrEmpty(lrn))
            {
                // Only the first segment with qualifier "ABE" is used, and having none at all is
                // treated as an error below.
                var lrnSegment = cusresMessage.ReferenceDetails.Where(rffSegment => rffSegment.ReferenceQualifier == "ABE").FirstOrDefault();
                if (lrnSegment != null)
                {
                    var lrnValue = lrnSegment.ReferenceNumber;
                    var lrnQuery = NctsMovementQueries.GetGlobalSearchNctsMovementListByLrn(lrnValue);
                    GetMovement(lrnQuery, lrnValue);
                }
                else
                {
                    throw new InvalidOperationException("Unable to find LRN segment to process");
                }
            }
            else
            {
                var mrnQuery = NctsMovementQueries.GetGlobalSearchNctsMovementListByMrn(lrn);
                GetMovement(mrnQuery, lrn);
            }

            // All work is done synchronously, so the activity closes at once.
            return ActivityExecutionStatus.Closed;
        }

        /// <summary>
        /// Creates a fresh persistence manager on each call. Zero matches and two or more matches
        /// both throw, with the reference in the message, so the summary is never taken from an
        /// ambiguous result.
        /// </summary>
        private void GetMovement(RdbQuery query, string reference)
        {
            var persistenceManager = new PersistenceManagerFactory().CreatePersistenceManager();
            var movements = persistenceManager.GetEntities<NctsMovement>(query);
            if (movements.Count != 1)
                throw new InvalidOperationException(string.Format("Unable to find NctsMovement with LRN/MRN [{0}]", reference));

            var movement = movements.Single();
            NctsMovementSummary = BusinessObjectSummary.Create(movement);
        }

        #region Validator

        class FindMovementFromReferencesActivityValidator : ActivityValidator
        {
            /// <summary>
            /// A wrong activity type throws instead of adding an error. The property check runs
            /// only when the activity has a parent, so an activity validated outside a containing
            /// workflow is not required to have SourceMessage.
            /// </summary>
            public override ValidationErrorCollection ValidateProperties(ValidationManager manager, object obj)
            {
                var activity = obj as FindMovementFromReferencesActivity;
                if (activity == null)
                    throw new InvalidOperationException(string.Format(WorkflowStringResources.InvalidActivityType, obj.GetType(), typeof(FindMovementFromReferencesActivity)));

                var errors = base.ValidateProperties(manager, obj);
                if (activity.Parent != null)
                {
                    CheckSourceMessage(activity, errors);
                }

                return errors;
            }

            private static void CheckSourceMessage(FindMovementFromReferencesActivity activity, ValidationErrorCollection errors)
            {
                // Reports an error only when there is neither a value nor a binding. The error
                // uses number 5001, is not a warning, and carries the property name.
                if (activity.SourceMessage == null && activity.GetBinding(SourceMessageProperty) == null)
                {
                    var propertyName = activity.GetMemberName(x => x.SourceMessage);
                    var error = new ValidationError(string.Format(WorkflowStringResources.PropertyMustBeBoundOrNotNull, propertyName),
                    5001, false, propertyName);
                    errors.Add(error);
                }
            }
        }

        #endregion

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary> 
        private void InitializeComponent()
        {
            this.Name = "FindMovementFromReferencesActivity";
        }
    }
}
