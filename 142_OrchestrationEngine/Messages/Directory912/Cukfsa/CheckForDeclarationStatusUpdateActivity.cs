using System.Diagnostics;
using CYRETIX.Common;
using static CYRETIX.Common.Guard;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.BusinessObjectModel.Factory;
using CYRETIX.Sequoia.Common.Resources;
using FensaFen.Persistence;
using PostSharp.Extensibility;
using System;
using System.CodeDom.Compiler;
using System.Linq.Expressions;
using System.Workflow.ComponentModel;
using System.Workflow.ComponentModel.Compiler;
using System.Workflow.ComponentModel.Design;
using System.Workflow.ComponentModel.Serialization;
using System.Workflow.Runtime;

// ReSharper disable InconsistentNaming
namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory912.Cukfsa
{
    [ActivityValidator(typeof (CheckForDeclarationStatusUpdateActivity.CheckForDeclarationStatusUpdateActivityValidator))]
    public class CheckForDeclarationStatusUpdateActivity
               : Activity
    {
        public static readonly DependencyProperty DeclarationProperty =
            DependencyProperty.Register(
                Utilities.GetMemberName<CheckForDeclarationStatusUpdateActivity>(x => x.Declaration), typeof (BusinessObjectSummary), typeof (CheckForDeclarationStatusUpdateActivity));

        public CheckForDeclarationStatusUpdateActivity()
        {
            InitializeComponent();
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool _updateAllowed;

        public bool UpdateAllowed
        {
            get
            {
                return _updateAllowed;
            }
            private set { _updateAllowed = value; }
        }

        public BusinessObjectSummary Declaration
        {
            get
            {
                return ((BusinessObjectSummary) (GetValue(DeclarationProperty)));
            }
            set
            {
                SetValue(DeclarationProperty, value);
            }
        }

        /// <summary>
        /// Executes the specified execution context.
        /// </summary>
        /// <param name="executionContext">The execution context.</param>
        protected override ActivityExecutionStatus Execute(ActivityExecutionContext executionContext)
        {
            Check.PropertyNotNull(Declaration, "Declaration");

            var persistenceManager = new PersistenceManagerFactory().CreatePersistenceManager();

            var declaration = Declaration.GetBusinessObject(persistenceManager) as Declaration;

            Check.ValidBusinessObject<Declaration>(declaration);
            UpdateAllowed = declaration.DeclarationStatus != DeclarationStatusDataRow.AcceptedAndAwaitingCancellation(persistenceManager);
            return ActivityExecutionStatus.Closed;
        }

        [DebuggerNonUserCode]
        [GeneratedCode("", "")]
        private void InitializeComponent()
        {
            Name = "CheckForDeclarationStatusUpdateActivity";
        }

        private class CheckForDeclarationStatusUpdateActivityValidator : ActivityValidator
        {
            /// <summary>
            /// Validates the properties.
            /// </summary>
            /// <param name="manager">The manager.</param>
            /// <param name="obj">The obj.</param>
            public override ValidationErrorCollection ValidateProperties(ValidationManager manager, object obj)
            {
                var activity = obj as CheckForDeclarationStatusUpdateActivity;
                if (activity == null)
                {
                    throw new InvalidOperationException(string.Format(WorkflowStringResources.InvalidActivityType, obj.GetType(),
                        typeof(CheckForDeclarationStatusUpdateActivity)));
                }
                var errors = base.ValidateProperties(manager, obj);
                if (activity.Parent != null)
                {
                    CheckDeclarationProperty(activity, errors);
                }
                return errors;
            }
            private static void CheckDeclarationProperty(CheckForDeclarationStatusUpdateActivity activity,
                                                     ValidationErrorCollection errors)
            {
                if (activity.GetBinding(CheckForDeclarationStatusUpdateActivity.DeclarationProperty) == null)
                {
                    var propertyName = activity.GetMemberName(x => x.Declaration);
                    var error = new ValidationError(
                        string.Format(WorkflowStringResources.PropertyMustBeBound, propertyName),
                        5001, false, propertyName);
                    errors.Add(error);
                }
            }
        }
    }
}
