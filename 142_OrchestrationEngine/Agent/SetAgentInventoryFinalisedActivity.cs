using System;
using System.Linq.Expressions;
using System.Threading;
using System.Workflow.ComponentModel;
using System.Workflow.ComponentModel.Compiler;
using System.Workflow.Runtime;
using CYRETIX.Common;
using static CYRETIX.Common.Guard;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.BusinessObjectModel.Factory;
using CYRETIX.Sequoia.Common.Resources;
using CYRETIX.Sequoia.DirectDataAccess;

namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Agent
{
    [ActivityValidator(typeof (SetAgentInventoryFinalisedActivity.SetAgentInventoryFinalisedActivityValidator))]
    public class SetAgentInventoryFinalisedActivity : Activity
    {
        public static readonly DependencyProperty AgentInventorySummaryProperty =
            DependencyProperty.Register(CYRETIX.Common.Utilities.GetMemberName(
                (SetAgentInventoryFinalisedActivity x) => x.AgentInventorySummary), typeof (BusinessObjectSummary),
                                        typeof (SetAgentInventoryFinalisedActivity));

        [NonSerialized] private static readonly ILoggingService Logger =
            new LoggingService(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        private bool m_DataChanged;

        public SetAgentInventoryFinalisedActivity()
        {
            InitializeComponent();
        }

        public BusinessObjectSummary AgentInventorySummary
        {
            get { return ((BusinessObjectSummary) (base.GetValue(AgentInventorySummaryProperty))); }

            set { base.SetValue(AgentInventorySummaryProperty, value); }
        }

        protected override ActivityExecutionStatus Execute(ActivityExecutionContext executionContext)
        {
            Check.PropertyNotNull(AgentInventorySummary, this.GetMemberName(x => x.AgentInventorySummary));

            for (var attemptCounter = 0; attemptCounter < 4; )
            {
                try
                {
                    Logger.Debug("Getting Persistence manager");
                    var persistenceManager = new PersistenceManagerFactory().CreatePersistenceManager();
                    Logger.Debug("Retrieving agent inventory business object from summary");
                    var agentInventory = AgentInventorySummary.GetBusinessObject(persistenceManager) as AgentInventory;
                    Check.ValidBusinessObject<AgentInventory>(agentInventory);
                    Logger.Debug("Getting DataContext");
                    var dataContext = DirectDataAccessFactory.Create();
                    CheckAndFinaliseRecord(agentInventory, dataContext);

                    Logger.Debug("Getting parent inventory record");
                    var parentAgentInventory = agentInventory.GetParentInventoryRecord();
                    if (parentAgentInventory.IsBusinessObjectNull())
                    {
                        if (m_DataChanged)
                            dataContext.SaveChanges();
                        return ActivityExecutionStatus.Closed;
                    }

                    CheckAndFinaliseRecord(parentAgentInventory, dataContext);

                    Logger.Debug("Getting grand parent inventory record");
                    AgentInventory offsiteParentAgentInventory = parentAgentInventory.GetParentInventoryRecord();
                    if (offsiteParentAgentInventory.IsBusinessObjectNull())
                    {
                        if (m_DataChanged)
                            dataContext.SaveChanges();
                        return ActivityExecutionStatus.Closed;
                    }
                    CheckAndFinaliseRecord(offsiteParentAgentInventory, dataContext);
                    Logger.Debug("About to do save changes");
                    if (m_DataChanged)
                        dataContext.SaveChanges();
                    else
                        return ActivityExecutionStatus.Closed;

                    break;
                }
                catch (Exception e)
                {
                    if (e.Message.Contains("deadlock") && attemptCounter < 3)
                    {
                        attemptCounter++;
                        Logger.WarnFormat("Retrying transaction after deadlock encountered. Attempt: {0}",
                                          attemptCounter);
                        Thread.Sleep(1000);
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

        private void CheckAndFinaliseRecord(AgentInventory inventory, DataContext dataContext)
        {
            bool isExtractFinalised = inventory.IsFinalisable();

            Logger.Debug("Getting agent inventory datarow");
            IAgentInventoryDirectDataRow agentInventoryDataRow = dataContext.AgentInventory(inventory.AgentInventoryID);
            if (isExtractFinalised && inventory.Finalised == null)
            {
                Logger.Debug("finalizing agent inventory data");
                agentInventoryDataRow.Finalised(DateTime.Now).ModifiedOn(DateTime.Now)
                                     .Update();
                m_DataChanged = true;
            }
            else if (!isExtractFinalised)
            {
                agentInventoryDataRow.Finalised(null).ModifiedOn(DateTime.Now)
                                     .Update();
                m_DataChanged = true;
            }
        }

        #region Activity Designer generated code

        [System.Diagnostics.DebuggerNonUserCode]
        [System.CodeDom.Compiler.GeneratedCode("", "")]
        private void InitializeComponent()
        {
            this.Name = "SetAgentInventoryFinalisedActivity";
        }

        #endregion
        #region Nested type: SetAgentInventoryFinalisedActivityValidator

        private class SetAgentInventoryFinalisedActivityValidator : ActivityValidator
        {
            public override ValidationErrorCollection ValidateProperties(ValidationManager manager, object obj)
            {
                var activity = obj as SetAgentInventoryFinalisedActivity;

                if (activity == null)
                    throw new InvalidOperationException(string.Format(WorkflowStringResources.InvalidActivityType,
                                                                      obj.GetType(),
                                                                      typeof (SetAgentInventoryFinalisedActivity)));

                ValidationErrorCollection errors = base.ValidateProperties(manager, obj);

                if (activity.Parent != null)
                {
                    CheckAgentInventorySummary(activity, errors);
                }

                return errors;
            }

            private static void CheckAgentInventorySummary(SetAgentInventoryFinalisedActivity activity,
                                                           ValidationErrorCollection errors)
            {
                if (activity.AgentInventorySummary == null &&
                    activity.GetBinding(AgentInventorySummaryProperty) == null)
                {
                    string memberName = activity.GetMemberName(x => x.AgentInventorySummary);
                    var error = new ValidationError(
                        string.Format(WorkflowStringResources.PropertyMustBeBoundOrNotNull, memberName),
                        5001,
                        false,
                        memberName);
                    errors.Add(error);
                }
            }
        }

        #endregion
    }
}
