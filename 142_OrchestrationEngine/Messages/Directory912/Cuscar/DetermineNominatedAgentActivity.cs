/*
 * Checks whether the nominated agent code carried by a CUSCAR message matches a Badge record, and
 * reports the answer through ConfiguredBadge. The workflow supplies the message through the
 * SourceMessage dependency property, either by setting it directly or by binding it. Execute
 * queries persistence once and completes synchronously, so later activities can read
 * ConfiguredBadge only after this one has run. A nested validator adds an error when the activity
 * sits inside a parent and SourceMessage is neither set nor bound.
 */
using System;
using System.Workflow.ComponentModel;
using System.Workflow.ComponentModel.Compiler;
using System.Linq.Expressions;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Common.Resources;
using CYRETIX.Sequoia.EdiMessages;
using CYRETIX.Sequoia.EdiMessages.Edifact.Directory912.Cuscar;
using CYRETIX.Sequoia.BusinessObjectModel.Factory;
using FensaFen.Persistence.Rdb;
using CYRETIX.Common;

namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory912.Cuscar
{
    [ActivityValidator(typeof(DetermineNominatedAgentActivityValidator))]
    public class DetermineNominatedAgentActivity
        : Activity
    {
        #region Dependency Properties
        /// <summary>
        /// Registered as a dependency property so the value can come from an ActivityBind to
        /// another activity's output as well as from a direct assignment; the validator's
        /// GetBinding check relies on this.
        /// </summary>
        public static readonly DependencyProperty SourceMessageProperty =
            DependencyProperty.Register(Utilities.GetMemberName<DetermineNominatedAgentActivity>(x => x.SourceMessage),
              typeof (IEdiMessage), typeof (DetermineNominatedAgentActivity));
        #endregion

        #region Properties
        /// <summary>
        /// Message to be processed.
        /// </summary>
        /// <remarks>
        /// Expects a CUSCAR EDI message.
        /// </remarks>
        public IEdiMessage SourceMessage
        {
            get { return ((IEdiMessage)(base.GetValue(SourceMessageProperty))); }
            set { base.SetValue(SourceMessageProperty, value); }
        }
        
        /// <summary>
        /// Indicates nominated agent configured status
        /// </summary>
        /// <value><c>true</c> if the nominated agent has been configured.</value>
        public bool ConfiguredBadge { get; private set; }
        #endregion

        public DetermineNominatedAgentActivity()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Performs the whole lookup in one step and returns Closed, so the runtime schedules no
        /// further work for this activity.
        /// </summary>
        protected override ActivityExecutionStatus Execute(ActivityExecutionContext executionContext)
        {
            Guard.Check.IsICuscarMessage(SourceMessage);

            var persistenceFactory = new PersistenceManagerFactory();
            var pm = persistenceFactory.CreatePersistenceManager();

            // Does the nominated agent specified in the message exist?
            var query = RdbQueryLibrary.GetBadgeFromCode((SourceMessage as ICuscarMessage).NominatedAgent);
            // The result is tested through its IsNullEntity flag rather than against null, so a
            // code with no matching Badge gives ConfiguredBadge false.
            var theNominatedAgent = pm.GetEntity<Badge>(query);

            ConfiguredBadge = !theNominatedAgent.IsNullEntity;
            return ActivityExecutionStatus.Closed;
        }

        [System.Diagnostics.DebuggerNonUserCode]
        private void InitializeComponent()
        {
            this.Name = "DetermineNominatedAgentActivity";
        }

        #region Validator

        private class DetermineNominatedAgentActivityValidator : ActivityValidator
        {
            public override ValidationErrorCollection ValidateProperties(ValidationManager manager, object obj)
            {
                DetermineNominatedAgentActivity activity = obj as DetermineNominatedAgentActivity;
                if (activity == null)
                    throw new InvalidOperationException(
                        string.Format(WorkflowStringResources.InvalidActivityType, obj.GetType(),
                                      typeof (DetermineNominatedAgentActivity)));

                ValidationErrorCollection errors = base.ValidateProperties(manager, obj);

                // Only activities placed inside a parent are checked, so validating the activity
                // type on its own as a root raises no missing-message error.
                if (activity.Parent != null)
                {
                    CheckSourceMessage(activity, errors);
                }

                return errors;
            }

            private static void CheckSourceMessage(DetermineNominatedAgentActivity activity,
                                                          ValidationErrorCollection errors)
            {
                // Either a direct value or a binding satisfies the rule. Error 5001 is added as an
                // error, not a warning, and carries the property name so the designer can point at
                // it.
                if (activity.SourceMessage == null && activity.GetBinding(SourceMessageProperty) == null)
                {
                    var propertyName = activity.GetMemberName(x => x.SourceMessage);
                    var error = new ValidationError(string.Format(WorkflowStringResources.PropertyMustBeBoundOrNotNull,
                                                                     propertyName), 5001, false, propertyName);
                    errors.Add(error);
                }
            }
        }
        #endregion
	    
    }
}
