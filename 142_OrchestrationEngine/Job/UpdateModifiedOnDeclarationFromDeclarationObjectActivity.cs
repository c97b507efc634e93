using System;
using System.CodeDom;
using System.Linq.Expressions;
using System.Reflection;
using System.Workflow.Activities;
using System.Workflow.ComponentModel;
using System.Workflow.ComponentModel.Compiler;
using System.Workflow.ComponentModel.Design;
using CYRETIX.Common;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Common.Resources;
using CYRETIX.Sequoia.DirectDataAccess;

namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Job
{
    /// <summary>
    /// This activity can be used to record the date to the declaration that the object changed (SQB 009000017).
    /// </summary>
    [ActivityValidatorAttribute(typeof (UpdateModifiedOnDeclarationFromDeclarationObjectActivityValidator))]
    public class UpdateModifiedOnDeclarationFromDeclarationObjectActivity : Activity
    {
        /// <summary>
        /// <see cref="DeclarationSummary"/>
        /// </summary>
        public static DependencyProperty DeclarationSummaryProperty = DependencyProperty.Register(Utilities.GetMemberName<UpdateModifiedOnDeclarationFromDeclarationObjectActivity>(x => x.DeclarationSummary), typeof(BusinessObjectSummary), typeof(UpdateModifiedOnDeclarationFromDeclarationObjectActivity));

        ///<summary>
        /// Gets or sets the declaration summary.
        ///</summary>
        ///<value>The declaration summary.</value>
        public BusinessObjectSummary DeclarationSummary
        {
            get
            {
                return (BusinessObjectSummary)GetValue(DeclarationSummaryProperty);
            }
            set
            {
                SetValue(DeclarationSummaryProperty, value);
            }
        }

        ///<summary>
        /// Initializes a new instance of the <see cref="UpdateModifiedOnDeclarationFromDeclarationObjectActivity"/> class.
        ///</summary>
        public UpdateModifiedOnDeclarationFromDeclarationObjectActivity()
        {
            InitializeComponent();
        }

        ///<summary>
        /// Executes the activity.
        ///</summary>
        ///<param name="executionContext">The execution context.</param>
        ///<returns>The execution status of the activity. <see cref="ActivityExecutionStatus"/></returns>
        protected override ActivityExecutionStatus Execute(ActivityExecutionContext executionContext)
        {
            // This activity is expected to be ran where there is no certainty the declaration object exists (e.g. incoming messages workflow).
            // If the declaration object is null we should just act as if we updated the declaration and let the errors be dealt with 
            // at the point of processing the declaration.
            if (DeclarationSummary == null)
                return ActivityExecutionStatus.Closed;

            try
            {
                Logger.Debug("About to create data context");
                var context = DirectDataAccessFactory.Create();

                Logger.Debug("About to update declaration on data context");
                context.Declaration(DeclarationSummary.Id).ModifiedOn(DateTime.Now).Update();

                Logger.Debug("About to do save changes");
                context.SaveChanges();
            }
            catch (Exception exception)
            {
                Logger.Error("Unexpected error occurred {0}", exception);
                throw;
            }

            return ActivityExecutionStatus.Closed;
        }

        #region InitializeComponent

        [System.Diagnostics.DebuggerNonUserCode]
        [System.CodeDom.Compiler.GeneratedCode("", "")]
        private void InitializeComponent()
        {
            Name = "UpdateModifiedOnDeclarationFromDeclarationObjectActivity";
        }

        #endregion

        #region ValidatorAttribute

        class UpdateModifiedOnDeclarationFromDeclarationObjectActivityValidator : ActivityValidator
        {
            public override ValidationErrorCollection ValidateProperties(ValidationManager manager, object obj)
            {
                var activity = obj as UpdateModifiedOnDeclarationFromDeclarationObjectActivity;
                if (activity == null)
                    throw new InvalidOperationException(string.Format(WorkflowStringResources.InvalidActivityType, obj.GetType(), typeof(UpdateModifiedOnDeclarationFromDeclarationObjectActivity)));

                var errors = base.ValidateProperties(manager, obj);
                if (activity.Parent != null)
                    CheckDeclarationProperty(activity, errors);

                return errors;
            }

            private static void CheckDeclarationProperty(UpdateModifiedOnDeclarationFromDeclarationObjectActivity activity, ValidationErrorCollection errors)
            {
                if (activity.GetBinding(DeclarationSummaryProperty) != null) 
                    return;
                
                var parameterName = activity.GetMemberName(x => x.DeclarationSummary);
                var error = new ValidationError(string.Format(WorkflowStringResources.PropertyMustBeBound, parameterName), 5001, false, parameterName);
                errors.Add(error);
            }
        }

        #endregion

        [NonSerialized]
        private static readonly ILoggingService Logger = new LoggingService(MethodBase.GetCurrentMethod().DeclaringType);
    }
}
