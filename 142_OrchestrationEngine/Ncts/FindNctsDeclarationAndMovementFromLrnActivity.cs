namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Ncts
{
    using System.CodeDom;
    using System.Linq;
    using System.Workflow.ComponentModel;
    using System.Workflow.ComponentModel.Compiler;
    using System.Workflow.ComponentModel.Design;

    using CYRETIX.Common;
    using static CYRETIX.Common.Guard;
    using CYRETIX.Sequoia.BusinessObjectModel;
    using CYRETIX.Sequoia.BusinessObjectModel.Factory;
    using CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary;
    using CYRETIX.Sequoia.Common.Resources;

    /// <summary>
    /// Activity to find the NctsDeclarationSummary and NctsMovementSummary from a given lrn.
    /// </summary>
    [ActivityValidatorAttribute(typeof(FindNctsDeclarationAndMovementFromLrnActivity.FindNctsDeclarationAndMovementFromLrnActivityValidator))]
    public class FindNctsDeclarationAndMovementFromLrnActivity : Activity
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="FindNctsDeclarationAndMovementFromLrnActivity"/> class.
        /// </summary>
        public FindNctsDeclarationAndMovementFromLrnActivity()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// The LocalReferenceNumber property.
        /// </summary>
        public string LocalReferenceNumber
        {
            get
            {
                return (string)this.GetValue(LocalReferenceNumberProperty);
            }

            set
            {
                this.SetValue(LocalReferenceNumberProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the NctsDeclarationSummary.
        /// </summary>
        public BusinessObjectSummary NctsDeclarationSummary { get; private set; }

        /// <summary>
        /// Gets or sets the NctsMovementSummary.
        /// </summary>
        public BusinessObjectSummary NctsMovementSummary { get; private set; }

        /// <summary>
        /// Execute the activity.
        /// </summary>
        /// <param name="executionContext">The execution context.</param>
        /// <returns>An execution status.</returns>
        protected override System.Workflow.ComponentModel.ActivityExecutionStatus Execute(System.Workflow.ComponentModel.ActivityExecutionContext executionContext)
        {
            Check.PropertyNotNull(this.LocalReferenceNumber, this.GetMemberName(x => x.LocalReferenceNumber));

            var persistenceManager = new PersistenceManagerFactory().CreatePersistenceManager();

            var query = NctsMovementQueries.GetGlobalSearchNctsMovementListByLrn(this.LocalReferenceNumber);

            var nctsMovements = persistenceManager.GetEntities<NctsMovement>(query);

            if (nctsMovements.Count != 1)
            {
                throw new System.InvalidOperationException(string.Format("Unable to find NctsMovement for LRN [{0}]", this.LocalReferenceNumber));
            }

            var nctsMovement = nctsMovements[0];

            // get the summary
            this.NctsMovementSummary = BusinessObjectSummary.Create(nctsMovement);

            // Only if only one declaration exists - get the summary
            // PBI Sev 38081 Get the declaration from the list - we can have deleted declarations
            if (nctsMovement.NctsDeclarations.Count == 1)
            {
                this.NctsDeclarationSummary = BusinessObjectSummary.Create(nctsMovement.NctsDeclarations[0]);
            }
            else if (nctsMovement.NctsDeclarations.Count > 1)
            {
                var declaration = nctsMovement.NctsDeclarations.Where(nctsDeclaration => !nctsDeclaration.IsDeleted).FirstOrDefault();

                if (!declaration.IsBusinessObjectNull())
                {        
                    this.NctsDeclarationSummary = BusinessObjectSummary.Create(declaration);
                }
            }

            return ActivityExecutionStatus.Closed;
        }

        /// <summary>
        /// Initializes the component.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode]
        [System.CodeDom.Compiler.GeneratedCode("", "")]
        private void InitializeComponent()
        {
            this.Name = "FindNctsDeclarationAndMovementFromLrnActivity";
        }

        /// <summary>
        /// The LocalReferenceNumber property registration.
        /// </summary>
        public static readonly DependencyProperty LocalReferenceNumberProperty = DependencyProperty.Register(
            Utilities.GetMemberName<FindNctsDeclarationAndMovementFromLrnActivity>(x => x.LocalReferenceNumber),
            typeof(string),
            typeof(FindNctsDeclarationAndMovementFromLrnActivity));

        /// <summary>
        /// Defines the validator for the activity.  This class will be instantiated 
        /// once per Workflow and all calls to validate Rules or Properties must be thread-safe.
        /// </summary>
        private class FindNctsDeclarationAndMovementFromLrnActivityValidator : ActivityValidator
        {
            /// <summary>
            /// Validates the properties of the current activity.
            /// </summary>
            /// <param name="manager">The manager.</param>
            /// <param name="obj">The object to be validated.</param>
            /// <returns>The validation error collection.</returns>
            public override ValidationErrorCollection ValidateProperties(System.Workflow.ComponentModel.Compiler.ValidationManager manager, object obj)
            {
                var activity = obj as FindNctsDeclarationAndMovementFromLrnActivity;

                if (activity == null)
                {
                    throw new System.InvalidOperationException(string.Format(WorkflowStringResources.InvalidActivityType, obj.GetType(), typeof(FindNctsDeclarationAndMovementFromLrnActivity)));
                }

                var errors = base.ValidateProperties(manager, obj);

                if (activity.Parent != null)
                {
                    CheckLrn(activity, errors);
                }

                return errors;
            }

            /// <summary>
            /// Checks the Lrn.
            /// </summary>
            /// <param name="activity">The activity.</param>
            /// <param name="errors">The errors.</param>
            private static void CheckLrn(FindNctsDeclarationAndMovementFromLrnActivity activity, ValidationErrorCollection errors)
            {
                if (activity.GetBinding(FindNctsDeclarationAndMovementFromLrnActivity.LocalReferenceNumberProperty) == null)
                {
                    var propertyName = activity.GetMemberName(x => x.LocalReferenceNumber);

                    var error = new ValidationError(string.Format(WorkflowStringResources.PropertyMustBeBoundOrNotNull, propertyName), 5001) { PropertyName = propertyName };

                    errors.Add(error);
                }
            }
        }
    }
}
