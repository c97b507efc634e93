/*
 * Loads one business object by key inside a workflow. Execute reads the Summary's type name,
 * primary key name and id, and queries with a key-equality query through a newly created
 * persistence manager. The result goes into RetrievedBusinessObject, where a null-entity result
 * becomes null. The validator requires Summary to be set or bound whenever the activity has a
 * parent.
 */
using System;
using System.Diagnostics;
using CYRETIX.Common;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Common.Resources;
using CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Properties;
using System.Workflow.ComponentModel;
using System.Workflow.ComponentModel.Compiler;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using CYRETIX.Sequoia.BusinessObjectModel.Factory;

namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities
{
    [ActivityValidator(typeof(RetrieveBusinessObjectValidator))]
    public class RetrieveBusinessObjectActivity : Activity
    {
        /// <summary>
        /// This must match the Summary property's name for the dependency property registration.
        /// </summary>
        private const string SummaryPropertyName = "Summary";

        public static readonly DependencyProperty SummaryProperty = DependencyProperty.Register(SummaryPropertyName, typeof(BusinessObjectSummary), typeof(RetrieveBusinessObjectActivity));

        [ValidationOption(ValidationOption.Required)]
        public BusinessObjectSummary Summary
        {
            get
            {
                return (BusinessObjectSummary)GetValue(SummaryProperty);
            }
            set
            {
                SetValue(SummaryProperty, value);
            }
        }

        /// <summary>
        /// The output is held in a plain field rather than in a dependency property, and it is
        /// reset on every Execute.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private CYRETIXBusinessObject retrievedBusinessObject;

        public CYRETIXBusinessObject RetrievedBusinessObject
        {
            get { return retrievedBusinessObject; }
            set { retrievedBusinessObject = value; }
        }

        public RetrieveBusinessObjectActivity()
        {
            InitializeComponent();
        }

        protected override ActivityExecutionStatus Execute(ActivityExecutionContext executionContext)
        {
            CYRETIX.Common.Guard.Check.PropertyNotNull(Summary, this.GetMemberName(x => x.Summary));

            // Create the Persistence Manager
            var persistenceManagerFactory = new PersistenceManagerFactory();
            // A new persistence manager is created on each execution; none is kept between runs.
            var pm = persistenceManagerFactory.CreatePersistenceManager();

            // Query using the data from the BusinessObject's Summary
            Type queryType = Type.GetType(Summary.BusinessObjectType);
            // For example, a Summary with PrimaryKeyName "Id" and Id 42 asks for the entity of
            // that type whose Id equals 42.
            var query = new RdbQuery(queryType, Summary.PrimaryKeyName, EntityQueryOp.EQ, Summary.Id);
            // Retrieve and set the BusinessObject before we close
            RetrievedBusinessObject = pm.GetEntity(query) as CYRETIXBusinessObject;

            // A null entity means nothing was found
            if (RetrievedBusinessObject.IsNullEntity)
                RetrievedBusinessObject = null;
            
            return ActivityExecutionStatus.Closed;
        }

        #region Validation

        private class RetrieveBusinessObjectValidator : ActivityValidator
        {
            public override ValidationErrorCollection ValidateProperties(ValidationManager manager, object obj)
            {
                RetrieveBusinessObjectActivity activity = obj as RetrieveBusinessObjectActivity;
                if (activity == null)
                    throw new InvalidOperationException(string.Format(WorkflowStringResources.InvalidActivityType, obj.GetType(), typeof(RetrieveBusinessObjectActivity)));

                ValidationErrorCollection errors = base.ValidateProperties(manager, obj);
                // As in other validators, Summary is checked only when the activity has a parent.
                if (activity.Parent != null)
                {
                    CheckSummary(activity, errors);
                }
                return errors;
            }

            private static void CheckSummary(RetrieveBusinessObjectActivity activity, ValidationErrorCollection errors)
            {
                // A null Summary is accepted if it is bound, because the value is then supplied at
                // run time.
                if (activity.Summary == null && activity.GetBinding(SummaryProperty) == null)
                {
                    string propertyName = activity.GetMemberName(x => x.Summary);
                    var error = new ValidationError(string.Format(Properties.Resources.PropertyCannotBeNull, propertyName), 5001, false, propertyName);
                    errors.Add(error);
                }
            }
        }

        #endregion

        #region Designer generated code
        [DebuggerNonUserCode]
        private void InitializeComponent()
        {
            this.Name = "RetrieveBusinessObjectActivity";
        }
        #endregion

    }
}
