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
	[ActivityValidator(typeof(CreateQUANEBEXFsnStatusContentActivity.CreateQUANEBEXFsnStatusContentActivityValidator))]
	public class CreateQUANEBEXFsnStatusContentActivity : Activity
	{

		#region Private Fields

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private string _payLoad;

		#endregion Private Fields

		#region Properties and Fields

		public static readonly DependencyProperty QUANEBEXInventorySummaryProperty = DependencyProperty.Register(Utilities.GetMemberName<CreateQUANEBEXFsnStatusContentActivity>(x => x.QUANEBEXInventorySummary), typeof(BusinessObjectSummary), typeof(CreateQUANEBEXFsnStatusContentActivity));
		public string PayLoad { get { return this._payLoad; } private set { this._payLoad = value; } }


		public BusinessObjectSummary QUANEBEXInventorySummary { get { return (BusinessObjectSummary)GetValue(QUANEBEXInventorySummaryProperty); } set { SetValue(QUANEBEXInventorySummaryProperty, value); } }

		#endregion

		#region Constructor

		public CreateQUANEBEXFsnStatusContentActivity()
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
			Check.PropertyNotNull(QUANEBEXInventorySummary, "QUANEBEXInventorySummary");
			var result = QUANEBEXInventorySummary.GetBusinessObject(manager) as ErtsInventory;
			if (result != null && !BusinessObjectFunctions.IsBusinessObjectNull(result))
			{
				var fsnFreightStatusNotificationEvent = new FreightStatusNotificationEvent
				{
					QuanebexInventoryId = result.ErtsInventoryID,
					Shed = ((BadgeDataRow)result.Badge).Role,
					ArrivalPort = ((UnLocationDataRow)((BadgeDataRow)result.Badge).UnLocation).IataPortCode,
					MasterAirwayBillPrefix = result.AirWaybillPrefix,
					MasterAirwayBillNumber = result.AirWaybillMaster,
					HouseAirwayBillNumber = result.AirWaybillHouse,
					SplitReferenceNumber = result.AirWaybillSplitReference,
					Time = DateTime.Now,
					Status = ((CustomsStatusDataRow)result.CustomsStatus).Code,
					StatusText = result.CustomsSummaryText
				};

				if (!string.IsNullOrEmpty(result.ExternalReference))
					fsnFreightStatusNotificationEvent.ExternalReference = result.ExternalReference;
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
			this.Name = "CreateQUANEBEXFsnStatusContentActivity";
		}

		#endregion

		#endregion
		private class CreateQUANEBEXFsnStatusContentActivityValidator : ActivityValidator
		{
			public override System.Workflow.ComponentModel.Compiler.ValidationErrorCollection ValidateProperties(System.Workflow.ComponentModel.Compiler.ValidationManager manager, object obj)
			{
				var activity = obj as CreateQUANEBEXFsnStatusContentActivity;
				if (activity == null)
					throw new InvalidOperationException(string.Format(WorkflowStringResources.InvalidActivityType, obj.GetType(), typeof(CreateQUANEBEXFsnStatusContentActivity)));

				var errors = base.ValidateProperties(manager, obj);

				if (activity.Parent != null)
				{
					CheckBusinessObjectSummary(activity, errors);
				}
				return errors;
			}

			#region Methods

			private static void CheckBusinessObjectSummary(CreateQUANEBEXFsnStatusContentActivity activity, System.Workflow.ComponentModel.Compiler.ValidationErrorCollection errors)
			{
				if (activity.GetBinding(QUANEBEXInventorySummaryProperty) == null)
				{
					string memberName = activity.GetMemberName(x => x.QUANEBEXInventorySummary);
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
