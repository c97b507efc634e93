using System;
using System.Diagnostics;
using System.Workflow.ComponentModel;
using System.Workflow.ComponentModel.Compiler;
using CYRETIX.Common;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.BusinessObjectModel.Factory;
using CYRETIX.Sequoia.Common.Resources;
using CYRETIX.Sequoia.DirectDataAccess;
using FensaFen.Persistence;

namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.DeclarationUk
{
    /// <summary>
    /// This activity gets the declaration's type
    /// </summary>
    [ActivityValidator(typeof(GetDeclarationTypeFromDeclarationActivity.GetDeclarationTypeFromDeclarationValidator))]
    public class GetDeclarationTypeFromDeclarationActivity : Activity
    {
        /// <summary>
        /// Logger of the current class.
        /// </summary>
        [NonSerialized]
        private static readonly ILoggingService Logger = new LoggingService(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Dependency property to represent the declaration business object summary
        /// </summary>
       public static DependencyProperty DeclarationBusinessObjectSummaryProperty =
            DependencyProperty.Register(
                Utilities.GetMemberName<GetDeclarationTypeFromDeclarationActivity>(x => x.DeclarationBusinessObjectSummary),
                typeof(BusinessObjectSummary),
                typeof(GetDeclarationTypeFromDeclarationActivity));

        /// <summary>
        /// Gets or sets the summary of the declaration business object
        /// </summary>
        public BusinessObjectSummary DeclarationBusinessObjectSummary
        {
            get { return (BusinessObjectSummary)GetValue(DeclarationBusinessObjectSummaryProperty); }
            set { SetValue(DeclarationBusinessObjectSummaryProperty, value); }
        }

        /// <summary>
        /// Gets the type of the declaration
        /// </summary>
       public DeclarationTypeEnum DeclarationType { get; private set; }
       
        /// <summary>
        /// Initializes a new instance of the GetDeclarationTypeFromDeclarationActivity class.
        /// </summary>
        public GetDeclarationTypeFromDeclarationActivity()
        {
            InitializeComponent();
        }

        /// <summary>
        /// This method is executed, if the activity is executed.
        /// </summary>
        /// <param name="executionContext">The execution context</param>
        /// <returns>Execution result</returns>
        /// <exception cref="ArgumentException">Exception thrown when declaration Id is null</exception>
        protected override ActivityExecutionStatus Execute(ActivityExecutionContext executionContext)
        {
            Guard.Check.PropertyNotNull(DeclarationBusinessObjectSummary, this.GetMemberName(x => x.DeclarationBusinessObjectSummary));

            Logger.DebugFormat("Activity is: {0}", Name);

            try
            {
                //Get declaration type from the declaration
                PersistenceManager manager = new PersistenceManagerFactory().CreatePersistenceManager();

                Logger.DebugFormat("Fetching data for declaration id: {0}", DeclarationBusinessObjectSummary.Id);

                var declaration = DeclarationBusinessObjectSummary.GetBusinessObject(manager) as Declaration;
                Guard.Check.ValidBusinessObject<Declaration>(declaration);

                var type = declaration.DeclarationTypeID;

                //Set the DeclarationType
                DeclarationType = DirectDataAccessFactory.GetEnum<DeclarationTypeEnum>(type.Value);
            }
            catch (Exception e)
            {
                Logger.Error("Exception occured while executing activity", e);
                throw;
            }

            return ActivityExecutionStatus.Closed;
        }

        /// <summary>
        /// Initializes the activity's components.
        /// </summary>
        [DebuggerNonUserCode]
        private void InitializeComponent()
        {
            Name = "GetDeclarationTypeFromDeclaration";
        }

        /// <summary>
        /// Class to validate GetDeclarationTypeFromDeclarationActivity
        /// </summary>
        private class GetDeclarationTypeFromDeclarationValidator : ActivityValidator
        {
            /// <summary>
            /// Validates the specified object (GetDeclarationTypeFromDeclarationActivity)
            /// </summary>
            /// <param name="manager">An object that represents the context of the validation process.</param>
            /// <param name="obj">GetDeclarationTypeFromDeclarationActivity</param>
            /// <returns>Returns the validation error collection for the specified object (GetDeclarationTypeFromDeclarationActivity).</returns>
            /// <exception cref="InvalidOperationException">Exception thrown when the object supplied isnt GetDeclarationTypeFromDeclarationActivity type</exception>
            public override ValidationErrorCollection ValidateProperties(ValidationManager manager, Object obj)
            {
                var activity = obj as GetDeclarationTypeFromDeclarationActivity;

                if (activity == null)
                {
                    throw new InvalidOperationException(String.Format(WorkflowStringResources.InvalidActivityType, obj.GetType(), typeof(GetDeclarationTypeFromDeclarationActivity)));
                }

                var errors = base.ValidateProperties(manager, obj);

                if (activity.Parent != null)
                {
                    //DeclarationBusinessObjectSummary
                    CheckDeclarationBusinessObjectSummary(activity, errors);
                }
                return errors;
            }

            /// <summary>
            /// Checks the declaration business object summary
            /// </summary>
            /// <param name="activity">The activity</param>
            /// <param name="errors">Active validation errors</param>
            private static void CheckDeclarationBusinessObjectSummary(GetDeclarationTypeFromDeclarationActivity activity, ValidationErrorCollection errors)
            {
                if (activity.DeclarationBusinessObjectSummary == null && activity.GetBinding(DeclarationBusinessObjectSummaryProperty) == null)
                {
                    var propName = activity.GetMemberName(x => x.DeclarationBusinessObjectSummary);
                    var err = new ValidationError(
                        string.Format(WorkflowStringResources.PropertyMustBeBoundOrNotNull, propName),
                        5001,
                        false,
                        propName);
                    errors.Add(err);
                }
            }
        }
    }
}
