/*
 * A Windows Workflow activity that takes a declaration summary and a target inventory status,
 * loads the declaration through a persistence manager, and writes that status onto the
 * declaration's linked agent inventory record through a direct data access context. Both inputs
 * are dependency properties, so the parent workflow can set them directly or bind them. The nested
 * validator checks at workflow validation time that each input is set or bound, and Execute
 * repeats those checks at run time before touching any data. Failures during loading or updating
 * are logged and rethrown, so the workflow sees them.
 */
namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.DeclarationUk
{
    using System;
    using CYRETIX.Common;
    using CYRETIX.Common.Logging;
    using CYRETIX.Sequoia.BusinessObjectModel;
    using CYRETIX.Sequoia.BusinessObjectModel.Factory;
    using CYRETIX.Sequoia.DirectDataAccess;
    using FensaFen.Common.EntityModel;
    using FensaFen.Persistence;
    using System.Reflection;
    using System.Workflow.ComponentModel;
    using System.Workflow.ComponentModel.Compiler;
    using CYRETIX.Sequoia.Common.Resources;

    /// <summary>
    /// Attaches the nested validator, so the workflow validation pass runs its property checks on
    /// this activity.
    /// </summary>
    [ActivityValidator(typeof(SetStatusOnAgentInventoryFromDeclarationActivity.SetStatusOnAgentInventoryFromDeclarationActivityValidator))]
    public class SetStatusOnAgentInventoryFromDeclarationActivity : Activity
    {
        [NonSerialized]
        private static readonly ILoggingService Logger = new LoggingService(MethodInfo.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// The registration name comes from the property expression, so renaming the CLR property
        /// keeps the registered name in step with it.
        /// </summary>
        public static DependencyProperty DeclarationBusinessObjectSummaryProperty = DependencyProperty.Register(Utilities.GetMemberName<SetStatusOnAgentInventoryFromDeclarationActivity>(x => x.DeclarationBusinessObjectSummary), typeof(BusinessObjectSummary), typeof(SetStatusOnAgentInventoryFromDeclarationActivity));

        public static DependencyProperty InventoryStatusProperty = DependencyProperty.Register(Utilities.GetMemberName<SetStatusOnAgentInventoryFromDeclarationActivity>(activity => activity.InventoryStatus), typeof(InventoryStatusEnum), typeof(SetStatusOnAgentInventoryFromDeclarationActivity));

        /// <summary>
        /// Gets or sets the declaration whose agent inventory status is set.
        /// </summary>
        /// <value>Summary of the declaration.</value>
        public BusinessObjectSummary DeclarationBusinessObjectSummary
        {
            get
            {
                // Reading through the dependency property store means that, when the property is
                // bound, the value resolved from the binding is returned.
                return ((BusinessObjectSummary)(base.GetValue(DeclarationBusinessObjectSummaryProperty)));
            }
            set
            {
                base.SetValue(DeclarationBusinessObjectSummaryProperty, value);
            }
        }

        public InventoryStatusEnum InventoryStatus
        {
            get
            {
                return (InventoryStatusEnum)(base.GetValue(InventoryStatusProperty));
            }
            set
            {
                base.SetValue(InventoryStatusProperty, value);
            }
        }

        /// <summary>
        /// InitializeComponent gives the activity its default Name, which Execute writes to the
        /// log.
        /// </summary>
        public SetStatusOnAgentInventoryFromDeclarationActivity()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// All workflow activities must implements this method that tells the worflow engine
        /// what to do when the activity executes.
        /// </summary>
        protected override ActivityExecutionStatus Execute(ActivityExecutionContext executionContext)
        {
            // A null summary fails at once, and a status of None is treated as unset and rejected
            // before any data access.
            Guard.Check.PropertyNotNull(this.DeclarationBusinessObjectSummary, "DeclarationBusinessObjectSummary");
            if (InventoryStatus == InventoryStatusEnum.None)
            {
                throw new InvalidPropertyValueException("InventoryStatus");
            }

            Logger.DebugFormat("Activity is: {0}", Name);
            try
            {
                var persistenceManagerFactory = new PersistenceManagerFactory();

                var persistenceManager = persistenceManagerFactory.CreatePersistenceManager();

                Logger.DebugFormat("Fetching data for declaration id: {0}", DeclarationBusinessObjectSummary.Id);

                // The as cast yields null if the loaded object is not a Declaration, and the guard
                // on the next line then rejects it.
                var declaration = DeclarationBusinessObjectSummary.GetBusinessObject(persistenceManager) as Declaration;

                Guard.Check.ValidBusinessObject(declaration);
                // The declaration must also carry a valid SadHeader, or the activity fails before
                // any update is made.
                Guard.Check.ValidBusinessObject(declaration.SadHeader);

                // A declaration with no linked agent inventory is not an error: the activity
                // closes and writes nothing.
                if (declaration.AgentInventory.IsBusinessObjectNull())
                {
                    return ActivityExecutionStatus.Closed;
                }

                var agentInventory = declaration.AgentInventory;

                Logger.Debug("Getting Datacontext");
                var dataContext = DirectDataAccessFactory.Create();

                Logger.DebugFormat(
                    "Updating Lock Status to {1} data for inventory id: {0}",
                    agentInventory.AgentInventoryID,InventoryStatus);

                // The status is written by inventory id through the data context, which is
                // separate from the persistence manager used to read the declaration.
                dataContext.AgentInventory(agentInventory.AgentInventoryID).InventoryStatusID(InventoryStatus).Update();

                Logger.Debug("About to save changes");
                dataContext.SaveChanges();
            }
            catch (Exception ex)
            {
                Logger.Error("Exception occured while executing activity", ex);
                // A bare throw rethrows the exception with its original stack trace after it has
                // been logged.
                throw;
            }

            // Returning Closed tells the runtime that the activity finished within this call.
            return ActivityExecutionStatus.Closed;
        }

        [System.Diagnostics.DebuggerNonUserCode]
        private void InitializeComponent()
        {
            this.Name = "SetStatusOnAgentInventoryFromDeclarationActivity";
        }

        private class SetStatusOnAgentInventoryFromDeclarationActivityValidator : ActivityValidator
        {
            public override ValidationErrorCollection ValidateProperties(ValidationManager manager, object obj)
            {
                // A validator attached to the wrong type is a programming error, so it throws
                // instead of adding a validation error.
                var activity = obj as SetStatusOnAgentInventoryFromDeclarationActivity;
                if (activity == null)
                {
                    throw new InvalidOperationException(
                        string.Format(
                            WorkflowStringResources.InvalidActivityType,
                            obj.GetType(),
                            typeof(SetStatusOnAgentInventoryFromDeclarationActivity)));
                }

                var errors = base.ValidateProperties(manager, obj);

                // Property checks run only when the activity sits inside a parent; an activity
                // with no parent skips them.
                if (activity.Parent != null)
                {
                    //Check DeclarationBusinessObjectSummary
                    CheckBusinessObject(activity, errors);
                    CheckInventoryStatus(activity, errors);
                }

                return errors;
            }

            private static void CheckBusinessObject(SetStatusOnAgentInventoryFromDeclarationActivity activity, ValidationErrorCollection errors)
            {
                // An error is raised only when there is neither a value nor a binding, since a
                // binding supplies the value at run time.
                if (activity.DeclarationBusinessObjectSummary == null &&
                    activity.GetBinding(DeclarationBusinessObjectSummaryProperty) == null)
                {
                    var propertyName = activity.GetMemberName(x => x.DeclarationBusinessObjectSummary);
                    // The false argument marks this as an error, not a warning; both checks use
                    // number 5001.
                    var error = new ValidationError(string.Format(WorkflowStringResources.PropertyMustBeBoundOrNotNull, propertyName), 5001, false, propertyName);
                    errors.Add(error);
                }
            }

            private static void CheckInventoryStatus(SetStatusOnAgentInventoryFromDeclarationActivity activity, ValidationErrorCollection errors)
            {
                // As with the summary, None counts as unset unless a binding will supply the
                // status at run time.
                if (activity.InventoryStatus == InventoryStatusEnum.None &&
                    activity.GetBinding(InventoryStatusProperty) == null)
                {
                    var propertyName = activity.GetMemberName(x => x.InventoryStatus);
                    var error = new ValidationError(string.Format("Property {0} should be set to a value other than None", propertyName), 5001, false, propertyName);
                    errors.Add(error);
                }
            }
        }
    }
}
