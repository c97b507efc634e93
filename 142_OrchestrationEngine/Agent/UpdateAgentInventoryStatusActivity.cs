namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Agent
{
    using System;
    using System.Workflow.ComponentModel;
    using System.Workflow.ComponentModel.Compiler;
    using System.Workflow.ComponentModel.Design;
    using CYRETIX.Common;
    using static CYRETIX.Common.Guard;
    using CYRETIX.Common.Logging;
    using CYRETIX.Sequoia.BusinessObjectModel;
    using CYRETIX.Sequoia.BusinessObjectModel.Factory;
    using CYRETIX.Sequoia.Common.Resources;
    using CYRETIX.Sequoia.DirectDataAccess;

    /// <summary>
    /// Workflow activity will be used for updating Agent Inventory status. The activty can get agent inventory and inventory 
    /// status as property.
    /// </summary>
    [ActivityValidator(typeof(UpdateAgentInventoryStatusActivity.UpdateAgentInventoryStatusValidator))]
    public class UpdateAgentInventoryStatusActivity : Activity
    {
        /// <summary>
        /// Internal logger to hold the instance of LoggingService for the
        /// current type.
        /// </summary>
        [NonSerialized]
        private static readonly ILoggingService m_Logger = new LoggingService(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Gets or sets Business object for the agent inventory.
        /// </summary>
        public BusinessObjectSummary BusinessObject
        {
            get
            {
                return (BusinessObjectSummary)GetValue(BusinessObjectProperty);
            }

            set
            {
                SetValue(BusinessObjectProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets agent inventory.
        /// </summary>
        public BusinessObjectSummary AgentInventory
        {
            get
            {
                return (BusinessObjectSummary)GetValue(AgentInventoryProperty);
            }

            set
            {
                SetValue(AgentInventoryProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the inventory status of the agent inventory.
        /// </summary>
        public InventoryStatusEnum InventoryStatus
        {
            get
            {
                return (InventoryStatusEnum)GetValue(InventoryStatusProperty);
            }

            set
            {
                SetValue(InventoryStatusProperty, value);
            }
        }

        /// <summary>
        /// Dependency property backing the <see cref="BusinessObject"/> property.
        /// </summary>
        public static readonly DependencyProperty BusinessObjectProperty = DependencyProperty.Register(Utilities.GetMemberName<UpdateAgentInventoryStatusActivity>(activity => activity.BusinessObject), typeof(BusinessObjectSummary), typeof(UpdateAgentInventoryStatusActivity));

        /// <summary>
        /// Dependency property backing the <see cref="AgentInventory"/> property.
        /// </summary>
        public static readonly DependencyProperty AgentInventoryProperty = DependencyProperty.Register(Utilities.GetMemberName<UpdateAgentInventoryStatusActivity>(activity => activity.AgentInventory), typeof(BusinessObjectSummary), typeof(UpdateAgentInventoryStatusActivity));

        /// <summary>
        /// Dependency property backing the <see cref="InventoryStatus"/> property.
        /// </summary>
        public static DependencyProperty InventoryStatusProperty = DependencyProperty.Register(Utilities.GetMemberName<UpdateAgentInventoryStatusActivity>(activity => activity.InventoryStatus), typeof(InventoryStatusEnum), typeof(UpdateAgentInventoryStatusActivity));

        /// <summary>
        /// Initializes a new instance of UpdateAgentInventoryStatusActivity class.
        /// </summary>
        public UpdateAgentInventoryStatusActivity()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Executes when the activity is processed by the workflow runtime.
        /// </summary>
        /// <param name="executionContext">Execution context.</param>
        /// <returns>Execution status.</returns>
        protected override ActivityExecutionStatus Execute(ActivityExecutionContext executionContext)
        {
            if (AgentInventory == null && BusinessObject == null)
            {
                throw new InvalidOperationException();
            }

            Check.PropertyNotNull(InventoryStatus, "InventoryStatus");

            int retryCount = 0;
            while (retryCount < 4)
            {
                try
                {
                    m_Logger.Debug("Retrieving business object from summary");
                    if (AgentInventory == null)
                    {
                        // If AgentInventory is unavailable, retrieve it using the businessObject.
                        GetAgentInventoryFromBusinessObject();
                    }

                    Check.PropertyNotNull(AgentInventory, "AgentInventory");

                    m_Logger.DebugFormat("Updating AgentInventory status for : {0}", AgentInventory.Id);
                    var context = DirectDataAccessFactory.Create();
                    context.AgentInventory(AgentInventory.Id).InventoryStatusID(InventoryStatus).Update();
                    m_Logger.Debug("Context saving Changes");
                    context.SaveChanges();
                    break;
                }
                catch (Exception exception)
                {
                    if (exception.Message.Contains("deadlock") && retryCount < 3)
                    {
                        retryCount++;
                        m_Logger.WarnFormat("Retrying transaction after deadlock encountered. Attempt: {0}", retryCount);
                        System.Threading.Thread.Sleep(1000);
                    }
                    else
                    {
                        m_Logger.Error("Throwing the exception", exception);
                        throw;
                    }
                }
            }

            return ActivityExecutionStatus.Closed;
        }

        /// <summary>
        /// Gets the agent ivnentory from the business object.
        /// </summary>
        private void GetAgentInventoryFromBusinessObject()
        {
            m_Logger.Debug("Getting PersistenceManager");
            var unitOfWork = new PersistenceManagerFactory().CreatePersistenceManager();
            m_Logger.Debug("Getting business object");
            var businessObject = this.BusinessObject.GetBusinessObject(unitOfWork);
            if (businessObject is Removal)
            {
                this.AgentInventory = BusinessObjectSummary.Create((CYRETIXBusinessObject)(businessObject as Removal).AgentInventory);
            }

            if (businessObject is CYRETIX.Sequoia.BusinessObjectModel.AgentInventory)
            {
                this.AgentInventory = BusinessObjectSummary.Create((CYRETIXBusinessObject)(businessObject as CYRETIX.Sequoia.BusinessObjectModel.AgentInventory));
            }
        }

        #region Activity Designer generated code

        /// <summary>
        /// Initializes the activity with default designer values.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode]
        private void InitializeComponent()
        {
            this.Name = "UpdateAgentInventoryStatusActivity";
        }

        /// <summary>
        /// Class that extends the UpdateAgentInventoryStatusActivity activity and provides validation for the custom actvitiy.
        /// </summary>
        private class UpdateAgentInventoryStatusValidator : ActivityValidator
        {
            /// <summary>
            /// Provides validation for the dependency properties.
            /// </summary>
            /// <param name="manager">Validation manager.</param>
            /// <param name="obj">Object being validated.</param>
            /// <returns>Validation error collection.</returns>
            public override ValidationErrorCollection ValidateProperties(ValidationManager manager, object obj)
            {
                UpdateAgentInventoryStatusActivity activity = obj as UpdateAgentInventoryStatusActivity;
                if (activity == null)
                {
                    throw new InvalidOperationException(string.Format(WorkflowStringResources.InvalidActivityType, obj.GetType(), typeof(UpdateAgentInventoryStatusActivity)));
                }

                ValidationErrorCollection errors = base.ValidateProperties(manager, obj);

                if (activity.Parent != null)
                {
                    CheckBusinessObject(activity, errors);
                    CheckInventoryStatus(activity, errors);
                }

                return errors;
            }

            /// <summary>
            /// Checks if the business object is valid.
            /// </summary>
            /// <param name="activity">Activity to be validated.</param>
            /// <param name="errors">Validation errors if any.</param>
            private static void CheckBusinessObject(UpdateAgentInventoryStatusActivity activity, ValidationErrorCollection errors)
            {
                // Check that the BusinessObject property is valid.
                if (activity.BusinessObject == null && activity.GetBinding(UpdateAgentInventoryStatusActivity.BusinessObjectProperty) == null)
                {
                    var propertyName = activity.GetMemberName(x => x.BusinessObject);
                    ValidationError validationError = new ValidationError(string.Format(System.Globalization.CultureInfo.CurrentCulture, WorkflowStringResources.PropertyMustBeBoundOrNotNull, propertyName), 5001, false, propertyName);
                    errors.Add(validationError);
                }
            }

            /// <summary>
            /// Checks if the inventory status is valid.
            /// </summary>
            /// <param name="activity">Activity to be validated.</param>
            /// <param name="errors">Validation errors if any.</param>
            private static void CheckInventoryStatus(UpdateAgentInventoryStatusActivity activity, ValidationErrorCollection errors)
            {
                // Check that the InventoryStatus property is valid.
                if (activity.InventoryStatus == InventoryStatusEnum.None && activity.GetBinding(UpdateAgentInventoryStatusActivity.InventoryStatusProperty) == null)
                {
                    var propertyName = activity.GetMemberName(x => x.InventoryStatus);
                    ValidationError validationError = new ValidationError(string.Format(System.Globalization.CultureInfo.CurrentCulture, "Property {0} should be set to a value other than None", propertyName), 5001, false, propertyName);
                    errors.Add(validationError);
                }
            }
        }
        #endregion
    }
}
