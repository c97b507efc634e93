using System;
using System.CodeDom;
using Microsoft.Practices.EnterpriseLibrary.Logging;
using CYRETIX.Common;
using static CYRETIX.Common.Guard;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.BusinessObjectModel.Factory;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Resources;
using FensaFen.Persistence;
using System.Workflow.ComponentModel;
using System.Workflow.ComponentModel.Compiler;

namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.CargoImp.Fsn
{
    [ActivityValidator(typeof (CreateAgentFsnStatusContentActivity.CreateAgentFsnStatusContentActivityValidator))]
    public class CreateAgentFsnStatusContentActivity : Activity
    {

        #region Private Fields

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _payLoad;

        #endregion Private Fields

        #region Properties and Fields

        public static readonly DependencyProperty AgentInventorySummaryProperty = DependencyProperty.Register(Utilities.GetMemberName<CreateAgentFsnStatusContentActivity>(x => x.AgentInventorySummary), typeof (BusinessObjectSummary), typeof (CreateAgentFsnStatusContentActivity));
        public string PayLoad { get { return this._payLoad; } private set { this._payLoad = value; } }


        public BusinessObjectSummary AgentInventorySummary { get { return (BusinessObjectSummary) GetValue(AgentInventorySummaryProperty); } set { SetValue(AgentInventorySummaryProperty, value); } }

        #endregion

        #region Constructor

        public CreateAgentFsnStatusContentActivity()
        {
            InitializeComponent();
        }

        #endregion Constructor

        #region Methods

        #region Overrides

        protected override ActivityExecutionStatus Execute(ActivityExecutionContext executionContext)
        {
            this.PayLoad = string.Empty;
            var manager = new PersistenceManagerFactory().CreatePersistenceManager();
			Check.PropertyNotNull(AgentInventorySummary, "AgentInventorySummary");
				var result = AgentInventorySummary.GetBusinessObject(manager) as AgentInventory;
			 if (result != null && !BusinessObjectFunctions.IsBusinessObjectNull(result))
			{
				 var fsnFreightStatusNotificationEvent = new FreightStatusNotificationEvent
				{
					Shed = ((ShedDataRow)result.Shed).Code,
					ArrivalPort = ((UnLocationDataRow)result.ReceiptUnLocation).IataPortCode,
					MasterAirwayBillPrefix = result.AirWaybillPrefix,
					MasterAirwayBillNumber = result.AirWaybillMaster,
					HouseAirwayBillNumber = result.AirWaybillHouse,
					SplitReferenceNumber = result.AirWaybillSplitReference,
					NominatedAgent = ((AgentDataRow)result.Agent).Code,
					Time = DateTime.Now,
					Status = ((CustomsStatusDataRow)result.CustomsStatus).Code,
					StatusText = result.CustomsSummaryText,
					ExternalReference = (!BusinessObjectFunctions.IsBusinessObjectNull(result.ErtsInventory) && !string.IsNullOrEmpty(result.ErtsInventory.ExternalReference)) ? result.ErtsInventory.ExternalReference : null
				};
				PayLoad = Utilities.SerializeObjectToXml(fsnFreightStatusNotificationEvent);
			}
			return ActivityExecutionStatus.Closed;

        }

        #endregion Overrides

        #region Hidden Methods

        #region Designer Generated Code

        [System.Diagnostics.DebuggerNonUserCode]
        [System.CodeDom.Compiler.GeneratedCode("", "")]
        private void InitializeComponent()
        {
            this.Name = "CreateAgentFsnStatusContentActivity";
        }

        #endregion

        #endregion

        private class CreateAgentFsnStatusContentActivityValidator : ActivityValidator
        {
            public override System.Workflow.ComponentModel.Compiler.ValidationErrorCollection ValidateProperties(System.Workflow.ComponentModel.Compiler.ValidationManager manager, object obj)
            {
                var activity = obj as CreateAgentFsnStatusContentActivity;
                if (activity == null)
                    throw new InvalidOperationException(string.Format(WorkflowStringResources.InvalidActivityType, obj.GetType(), typeof(CreateAgentFsnStatusContentActivity)));

                var errors = base.ValidateProperties(manager, obj);

                if (activity.Parent != null)
                {
                    CheckBusinessObjectSummary(activity, errors);
                }
                return errors;
            }

            #region Methods

            private static void CheckBusinessObjectSummary(CreateAgentFsnStatusContentActivity activity, System.Workflow.ComponentModel.Compiler.ValidationErrorCollection errors)
            {
                if (activity.GetBinding(AgentInventorySummaryProperty) == null)
                {
                    string memberName = activity.GetMemberName(x => x.AgentInventorySummary);
                    var message = string.Format(WorkflowStringResources.PropertyMustBeBound, memberName);
                    var validateError = new System.Workflow.ComponentModel.Compiler.ValidationError(message, 5001, false, memberName);
                    errors.Add(validateError);
                }
            }
            #endregion Methods
        }

        #endregion Methods
    }
}
