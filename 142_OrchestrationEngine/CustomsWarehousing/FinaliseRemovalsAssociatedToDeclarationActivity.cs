using System;
using System.Reflection;
using System.Workflow.ComponentModel;
using System.Workflow.ComponentModel.Compiler;
using CYRETIX.Common;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.BusinessObjectModel.Factory;
using CYRETIX.Sequoia.Common.Domain.Entities.Declaration;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.DeclarationUk;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.CustomsWarehousingService;
using FensaFen.Persistence;

namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.CustomsWarehousing
{
    /// <summary>
    /// This activity will co-ordinate the business flow for finalising current removals and peerfoming the necessary subsequent
    /// business rules.  
    /// See use case for CW (Use case 87).
    /// </summary>
    [ActivityValidator(typeof(FinaliseRemovalsAssociatedToDeclarationActivityValidator))]
    public class FinaliseRemovalsAssociatedToDeclarationActivity:Activity
    {
        #region Instance Logger
        /// <summary>
        /// Instance logger. This instance logger has object type <see cref="FinaliseRemovalsAssociatedToDeclarationActivity"/>.
        /// </summary>
        [NonSerialized]
        private static readonly ILoggingService Logger = new LoggingService(MethodBase.GetCurrentMethod().DeclaringType);
        #endregion

        #region Private Class - FinaliseRemovalsAssociatedToDeclarationActivityValidator.
        /// <summary>
        /// This class extends the base validation logic for the activity in order to enforce workflow construction constraints.
        /// </summary>
        private class FinaliseRemovalsAssociatedToDeclarationActivityValidator : ActivityValidator
        {
            /// <summary>
            /// Runs the validator against the specified activity.
            /// </summary>
            /// <param name="manager">The activity executor.</param>
            /// <param name="obj">The activity being validated.</param>
            /// <returns>
            /// Returns a collection of validation errors.
            /// </returns>
            public override ValidationErrorCollection ValidateProperties(ValidationManager manager, object obj)
            {
                var activity = obj as FinaliseRemovalsAssociatedToDeclarationActivity;

                if (activity == null)
                {
                    throw new InvalidOperationException(string.Format(Sequoia.Common.Resources.WorkflowStringResources.InvalidActivityType, obj.GetType(), typeof(FinaliseRemovalsAssociatedToDeclarationActivity)));
                }

                ValidationErrorCollection errors = base.ValidateProperties(manager, obj);

                // Don't validate when performing the initial validation
                // against the gob.
                if (activity.Parent != null)
                {
                    // Ensure that the DeclarationSummary is bound to a parent workflow
                    // property.
                    CheckBusinessObjectSummary(activity, errors);
                }
                return errors;
            }

            #region Validation Checks
            ///<summary>
            /// Ensures that there is a declaration summary that can be worked against.
            /// <param name="activity">FinaliseRemovalsAssociatedToDeclarationActivity Workflow Activity</param>
            /// <param name="errors">A validation error collection to which validation errors that are detected will be added.</param>
            ///</summary>
            private static void CheckBusinessObjectSummary(FinaliseRemovalsAssociatedToDeclarationActivity activity, ValidationErrorCollection errors)
            {
                // No binding is present; this is an error.
                if (activity.GetBinding(DeclarationSummaryProperty) == null)
                {
                    var propertyName = activity.GetMemberName(x => x.DeclarationSummary);
                    var error = new ValidationError(string.Format(Sequoia.Common.Resources.WorkflowStringResources.PropertyMustBeBoundOrNotNull, propertyName), (int)GeneralErrors.GenericPropertyMustBePopulated, false, propertyName);
                    errors.Add(error);
                }
            }
            #endregion
        }
        #endregion

        #region Dependency Properties

        /// <summary>
        /// The <see cref="BusinessObjectSummary"/> that is the focus of this activity.
        /// </summary>
        public static readonly DependencyProperty DeclarationSummaryProperty =
            DependencyProperty.Register(Utilities.GetMemberName<FinaliseRemovalsAssociatedToDeclarationActivity>(x => x.DeclarationSummary),
            typeof(BusinessObjectSummary),
            typeof(FinaliseRemovalsAssociatedToDeclarationActivity));

        /// <summary>
        /// Gets or sets the declaration summary
        /// </summary>
        /// <value>The declaration summary.</value>
        public BusinessObjectSummary DeclarationSummary
        {
            get { return (BusinessObjectSummary)GetValue(DeclarationSummaryProperty); }
            set { SetValue(DeclarationSummaryProperty, value); }
        }
        #endregion

        #region Constructors
        /// <summary>
        /// Default constructor
        /// </summary>
        public FinaliseRemovalsAssociatedToDeclarationActivity()
        {
            InitializeComponent();
        }
        #endregion

        #region Base Overrides

        /// <summary>
        /// Executes the specified execution context.
        /// </summary>
        /// <param name="executionContext">The execution context.</param>
        protected override ActivityExecutionStatus Execute(ActivityExecutionContext executionContext)
        {
            Logger.Debug("Checking declaration to see if we are insterested in lookng for removals to finalise");
           //check if this declaration type is
            //'Internal Simplified for Warehouse' (ISW) or 'Internal Full for Warehouse'  (IFW)
            PersistenceManager pm = new PersistenceManagerFactory().CreatePersistenceManager();
            var localDeclaration =(Declaration) DeclarationSummary.GetBusinessObject(pm);
            if (localDeclaration.DeclarationType == DeclarationTypeDataRow.ISW(pm) ||
                localDeclaration.DeclarationType == DeclarationTypeDataRow.IFW(pm))
            {
                Logger.Debug("Declaration type indicates that declaration *may* have removals associated...");
                var serviceClientFactory = executionContext.GetService<IServiceClientFactory>();
                ICustomsWarehousingServiceClient customsWarehousingServiceClient =serviceClientFactory.GetServiceClient<ICustomsWarehousingServiceClient>();
               
                var acceptanceTime = localDeclaration.SadHeader.AcceptanceSummary.AcceptanceTime ?? DateTime.Now;
                var domainEntitiesProvider = executionContext.GetService<IDomainEntitiesProvider>();
                var localDeclarationEntity = domainEntitiesProvider.CreateSequoiaEntity<IGbDeclaration>(localDeclaration.DeclarationID);

                var declarationId = domainEntitiesProvider.GetEntityIdentifierFromSequoiaEntity(localDeclarationEntity);
                Logger.Debug("Delegating to customs warehousing service to determine if there are any removals to finalise.");
                customsWarehousingServiceClient.FinaliseRemovalsAssociatedToDeclaration(declarationId, acceptanceTime);

            }
            else
            {
                Logger.Debug("Declaration type is not ISW or IFW; there should be no removals to finalise");
            }
            return ActivityExecutionStatus.Closed;
        }

        #endregion

        #region Designer generated code

        /// <summary>
        /// This method is required to support the workflow designer user interface.  
        /// Modifications to the method contents may result in the activity being incorrectly rendered in the forms designer.  
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode]
        [System.CodeDom.Compiler.GeneratedCode("", "")]
        private void InitializeComponent()
        {
            this.Name = "FinaliseRemovalsAssociatedToDeclarationActivity";

        }
        #endregion
    }
}
