/*
 * Looks up a removal from its summary and exposes who last touched it as a user id and a user
 * name. A workflow sets or binds RemovalSummary. Execute loads the Removal through a new
 * persistence manager, picks the modifying user or else the creating user, loads that User, and
 * stores its id and name in UserId and UserName for later activities to read. A nested validator
 * reports a design-time error when the activity sits in a workflow and RemovalSummary is neither
 * set nor bound.
 */
using System;
using CYRETIX.Common;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.BusinessObjectModel.Factory;
using CYRETIX.Sequoia.Common.Resources;
using FensaFen.Persistence;
using System.Workflow.ComponentModel;
using System.Workflow.Activities;
using System.Workflow.ComponentModel.Compiler;

namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Removals
{
    #region class DetermineUserFromRemovalActivity
    /// <summary>
    /// Workflow activity that is used to determine who created or last modified a <see cref="BusinessObjectModel.Removal"/>
    /// </summary>
    [ActivityValidator(typeof(DetermineUserFromRemovalActivity.DetermineUserFromRemovalActivityValidator))]
    public class DetermineUserFromRemovalActivity : System.Workflow.ComponentModel.Activity
    {
        #region Dependency properties

        /// <summary>
        /// Backing dependency property for RemovalSummary, registered under a name taken from the
        /// property expression rather than a string literal. Storing the value here instead of in a
        /// field is what lets the validator look for a binding on it.
        /// </summary>
        public static readonly DependencyProperty RemovalSummaryProperty =
          DependencyProperty.Register(Utilities.GetMemberName<DetermineUserFromRemovalActivity>(x => x.RemovalSummary),
                                      typeof(BusinessObjectSummary), typeof(DetermineUserFromRemovalActivity));

        /// <summary>
        /// Gets or sets the <see cref="BusinessObjectSummary"/> for the <see cref="Removal"/>).
        /// </summary>
        /// <value>Removal Summary.</value>
        public BusinessObjectSummary RemovalSummary
        {
            get
            {
                return (BusinessObjectSummary)base.GetValue(RemovalSummaryProperty);
            }
            set
            {
                base.SetValue(RemovalSummaryProperty, value);
            }
        }

        #endregion

        /// <summary>
        /// Stores the user id for the returned user.
        /// </summary>
        private Guid _userId;
        /// <summary>
        /// Gets the user id for the returned user.
        /// </summary>
        public Guid UserId { get { return _userId; } private set { _userId = value; } }

        /// <summary>
        /// Stores the user name of the returned user.
        /// </summary>
        private string _userName;
        /// <summary>
        /// Gets the user name of the returned user.
        /// </summary>
        public string UserName { get { return _userName; } private set { _userName = value; } }

        #region Constructor
        
        /// <summary>
        /// Initializes a new instance of the <see cref="DetermineUserFromRemovalActivity"/> class.
        /// </summary>
        public DetermineUserFromRemovalActivity()
        {
            this.InitializeComponent();
        }

        [System.Diagnostics.DebuggerNonUserCode]
        private void InitializeComponent()
        {
            this.Name = "DetermineUserFromRemovalActivity";
        }
        
        #endregion

        #region Execute

        protected override System.Workflow.ComponentModel.ActivityExecutionStatus Execute(System.Workflow.ComponentModel.ActivityExecutionContext executionContext)
        {
            // Checked first so that a missing summary fails before any persistence work starts.
            Guard.Check.PropertyNotNull(RemovalSummary, this.GetMemberName(x => x.RemovalSummary));

            var persistenceManagerFactory = new PersistenceManagerFactory();
            var persistenceManager = persistenceManagerFactory.CreatePersistenceManager();

            // A summary that resolves to something other than a Removal becomes null through the
            // as cast, and the following guard is there to catch that.
            Removal removal = RemovalSummary.GetBusinessObject(persistenceManager) as Removal;
            Guard.Check.ValidBusinessObject<Removal>(removal);

            // A recorded modifier wins over the creator. If ModifiedBy is null the creator's id is
            // used, otherwise the modifier's, so a removal that was never edited reports whoever
            // created it.
            UserId = removal.ModifiedBy ?? removal.CreatedBy;
            var user = persistenceManager.GetEntity<User>(new PrimaryKey(typeof (User), UserId));

            UserName = user.UserName;

            // All the work happens inside this one call, so the activity reports Closed at once
            // instead of waiting on an event.
            return ActivityExecutionStatus.Closed;
        }
        #endregion

        #region Validation

        private class DetermineUserFromRemovalActivityValidator : ActivityValidator
        {
            public override ValidationErrorCollection ValidateProperties(ValidationManager manager, object obj)
            {
                DetermineUserFromRemovalActivity activity = obj as DetermineUserFromRemovalActivity;
                if (activity == null)
                    throw new InvalidOperationException(string.Format(WorkflowStringResources.InvalidActivityType,
                                                                      obj.GetType(), typeof(DetermineUserFromRemovalActivity)));

                ValidationErrorCollection errors = base.ValidateProperties(manager, obj);

                // Checks run only when the activity has a parent, so an activity validated on its
                // own, outside a containing workflow, gets no property errors.
                if (activity.Parent != null)
                {
                    CheckRemovalSummary(activity, errors);
                }

                return errors;
            }

            private static void CheckRemovalSummary(DetermineUserFromRemovalActivity activity, ValidationErrorCollection errors)
            {
                // Either a literal value or a binding satisfies the rule. Only when both are
                // missing is an entry added, and the false argument makes it an error rather than
                // a warning.
                if (null == activity.RemovalSummary &&
                    null == activity.GetBinding(RemovalSummaryProperty))
                {
                    var propertyName = activity.GetMemberName(x => x.RemovalSummary);
                    var error = new ValidationError(
                        string.Format(WorkflowStringResources.PropertyMustBeBoundOrNotNull, propertyName),
                        (int)ValidationErrors.PropertyIsNotSetOrBound,
                        false,
                        propertyName);
                    errors.Add(error);
                }
            }
        }

        #endregion
    }
    #endregion
}
