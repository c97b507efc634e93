/*
 * Builds a new AgentInventory from a CUSCAR EDI message inside a workflow and persists it. At
 * validation time the nested validator requires GatewayName and CuscarMessage each to be either
 * set or bound. At run time Execute guards both inputs, creates the AgentInventory through a fresh
 * persistence manager and lets a translator chosen for the message fill it. It then saves,
 * retrying when the save fails with a deadlock. Only after a successful save are the new ID and a
 * summary exposed, through properties whose setters are private.
 */
using System;
using System.Linq;
using System.Workflow.ComponentModel.Compiler;
using System.Workflow.ComponentModel.Serialization;
using System.Workflow.ComponentModel;
using System.Workflow.ComponentModel.Design;
using System.Workflow.Runtime;
using System.Workflow.Activities;
using System.Workflow.Activities.Rules;
using CYRETIX.Common;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.BusinessObjectModel.Factory;
using CYRETIX.Sequoia.Common.Resources;
using CYRETIX.Sequoia.EdiMessages;
using CYRETIX.Sequoia.EdiMessages.Translators;

namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory912.Cuscar
{
    /// <summary>
    /// Hooks the nested validator into workflow validation, so missing inputs are reported before
    /// the workflow runs.
    /// </summary>
    [ActivityValidator(typeof (CreateNewAgentInventoryFromCuscarMessageActivity.CreateNewAgentInventoryFromCuscarMessageActivityValidator))]
    public class CreateNewAgentInventoryFromCuscarMessageActivity : Activity
    {
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
        /// <summary>
        /// Both inputs are dependency properties so they can be bound to other activities' values.
        /// Each registered name is taken from a lambda, which keeps it in step with the property
        /// name.
        /// </summary>
        public static readonly DependencyProperty GatewayNameProperty = DependencyProperty.Register(Utilities.GetMemberName<CreateNewAgentInventoryFromCuscarMessageActivity>(x => x.GatewayName), typeof(string),typeof(CreateNewAgentInventoryFromCuscarMessageActivity));
        public static readonly DependencyProperty CuscarMessageProperty = DependencyProperty.Register(Utilities.GetMemberName<CreateNewAgentInventoryFromCuscarMessageActivity>(x => x.CuscarMessage), typeof(IEdiMessage),typeof(CreateNewAgentInventoryFromCuscarMessageActivity));
        private class CreateNewAgentInventoryFromCuscarMessageActivityValidator : ActivityValidator
        {
            /// <summary>
            /// An object of the wrong type throws instead of adding a validation error, since the
            /// property checks below cast to this activity.
            /// </summary>
            public override ValidationErrorCollection ValidateProperties(ValidationManager manager, object obj)
            {
                var activity = obj as CreateNewAgentInventoryFromCuscarMessageActivity;
                if (activity == null)
                {
                    throw new InvalidOperationException(string.Format(WorkflowStringResources.InvalidActivityType,obj.GetType(),typeof(CreateNewAgentInventoryFromCuscarMessageActivity)));
                }
                var errors = base.ValidateProperties(manager, obj);
                // Inputs are checked only when the activity sits inside a parent, not when it is
                // validated on its own as a root.
                if (activity.Parent != null)
                {
                    CheckGatewayName(activity, errors);
                    CheckCuscarMessage(activity, errors);
                }
                return errors;
            }
        }

        public CreateNewAgentInventoryFromCuscarMessageActivity()
        {
            this.InitializeComponent();
        }

        public string GatewayName
        {
            get
            {
                return((string) this.GetValue(GatewayNameProperty));
            }
            set
            {
                this.SetValue(GatewayNameProperty, value);
            }
        }

        public IEdiMessage CuscarMessage
        {
            get
            {
                return((IEdiMessage) this.GetValue(CuscarMessageProperty));
            }
            set
            {
                this.SetValue(CuscarMessageProperty, value);
            }
        }
        BusinessObjectSummary bkf;
        /// <summary>
        /// Stays null until Execute has saved successfully.
        /// </summary>
        public BusinessObjectSummary NewAgentInventorySummary
        {
            get
            {
                
                return bkf;
            }
            private set
            {
                bkf = value;
            }
        }
    
        Guid bkg;
        /// <summary>
        /// Guid.Empty until a save succeeds, and assigned in the same step as the summary.
        /// </summary>
        public Guid NewAgentInventoryId
        {
            get
            {
                
                return bkg;
            }
            private set
            {
                bkg = value;
            }
        }

        /// <summary>
        /// Returns Closed synchronously once the save succeeds. Any other failure, or a deadlock on
        /// the last attempt, is logged and rethrown.
        /// </summary>
        protected override ActivityExecutionStatus Execute(ActivityExecutionContext executionContext)
        {
            CYRETIX.Common.Guard.Check.PropertyNotNullString(this.GatewayName, this.GetMemberName<CreateNewAgentInventoryFromCuscarMessageActivity, string>(activity => activity.GatewayName));
            CYRETIX.Common.Guard.Check.IsICuscarMessage(this.CuscarMessage);
            var BusinessObjectModelFactory = new PersistenceManagerFactory();
            var pm = BusinessObjectModelFactory.CreatePersistenceManager();
            Logger.Debug("Creating new AgentInventory Consignment");
            // Created through pm, so the later pm.SaveChanges persists it together with whatever
            // the translator sets.
            var agentInventory = AgentInventory.Create(pm);
            var factory = new MessageFacadeFactory();
            // The translator is picked from the message itself. It is given the gateway name and
            // the new AgentInventory to fill.
            var messageTranslator = factory.Get(this.CuscarMessage);
            messageTranslator.Translate(this.GatewayName, new object[] { agentInventory });
            agentInventory.ModifiedOn = DateTime.Now;
            // The counter grows only in the deadlock branch. Trace: deadlocks at i=0, 1 and 2
            // raise i to 3, and a fourth deadlock fails i < 3 and is rethrown, so at most four
            // saves are tried.
            for (int i = 0; i < 4; )
            {
                try
                {
                    Logger.Debug("Saving changes");
                    // A retry calls SaveChanges again on the same pm, so it resends the same
                    // pending changes rather than rebuilding the entity.
                    pm.SaveChanges();
                    this.NewAgentInventoryId = agentInventory.AgentInventoryID;
                    this.NewAgentInventorySummary = BusinessObjectSummary.Create(agentInventory.AgentInventoryID, typeof(AgentInventory));
                    Logger.Debug("Changes saved");
                    return ActivityExecutionStatus.Closed;
                }
                catch (Exception e)
                {
                    // A deadlock is recognised only by the word "deadlock" in the exception
                    // message. Any other error is rethrown on the first failure.
                    if (e.Message.Contains("deadlock") && i < 3)
                    {
                        i++;
                        Logger.WarnFormat("Retrying transaction as AgentInventory with the same ID has been updated by another process. Attempt: {0}",i);
                        // Blocks the executing thread for one second before the next attempt.
                        System.Threading.Thread.Sleep(1000);
                    }
                    else
                    {
                        Logger.Error("Throwing the exception", e);
                        throw;
                    }
                }
            }
          return ActivityExecutionStatus.Closed;
        }

        static void CheckGatewayName(CreateNewAgentInventoryFromCuscarMessageActivity activity,
                                     ValidationErrorCollection errors)
        {
            // Passes if the property holds a value or carries a binding. A binding is accepted
            // even though its value is unknown until run time.
            if (activity.GatewayName == null && activity.GetBinding(GatewayNameProperty) == null)
            {
                string propertyName = activity.GetMemberName(x => x.GatewayName);
                var error = new ValidationError(
                    string.Format(WorkflowStringResources.PropertyMustBeBoundOrNotNull,
                    propertyName), 5001, false, propertyName);
                errors.Add(error);
            }
        }

        static void CheckCuscarMessage(CreateNewAgentInventoryFromCuscarMessageActivity activity,
                                       ValidationErrorCollection errors)
        {
            // Same rule as the gateway check, applied to the message property.
            if (activity.CuscarMessage == null && activity.GetBinding(CuscarMessageProperty) == null)
            {
                string propertyName = activity.GetMemberName(x => x.CuscarMessage);
                var error = new ValidationError(
                    string.Format(WorkflowStringResources.PropertyMustBeBoundOrNotNull,
                    propertyName), 5001, false, propertyName);
                errors.Add(error);
            }
        }

        [System.Diagnostics.DebuggerNonUserCode]
        private void InitializeComponent()
        {
            this.Name = "CreateNewAgentInventoryActivity";
        }
    }
}
