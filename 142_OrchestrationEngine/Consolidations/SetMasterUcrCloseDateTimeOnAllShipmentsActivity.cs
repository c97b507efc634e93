using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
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

namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Consolidations
{
	/// <summary>
	/// Sets the MasterUcrCloseDateTime for Shipments in a consolidation with the 
	/// MasterUcrCloseDateTime in Consolidation.
	/// </summary>
	[ActivityValidator(typeof(SetMasterUcrCloseDateTimeOnAllShipmentsActivityValidator))]
	public class SetMasterUcrCloseDateTimeOnAllShipmentsActivity : Activity
	{
		[NonSerialized]
		private static readonly ILoggingService Logger =
			new LoggingService(MethodInfo.GetCurrentMethod().DeclaringType);

		/// <summary>
		///    Dependency property - BusinessObjectSummary instance for 
		///    which the activity would be executed.
		/// </summary>
		public static readonly DependencyProperty ConsolidationSummaryProperty =
			DependencyProperty.Register(Utilities.GetMemberName<SetMasterUcrCloseDateTimeOnAllShipmentsActivity>(x =>
				x.ConsolidationSummary), typeof(BusinessObjectSummary),
				typeof(SetMasterUcrCloseDateTimeOnAllShipmentsActivity));

		/// <summary>
		/// Gets or sets the consolidation summary.
		/// </summary>
		/// <value>The consolidation summary.</value>
		public BusinessObjectSummary ConsolidationSummary
		{
			[DebuggerStepThrough]
			get { return ((BusinessObjectSummary)this.GetValue(ConsolidationSummaryProperty)); }

			[DebuggerStepThrough]
			set { this.SetValue(ConsolidationSummaryProperty, value); }
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="SetMasterUcrCloseDateTimeOnAllShipmentsActivity"/> class.
		/// </summary>
		public SetMasterUcrCloseDateTimeOnAllShipmentsActivity()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Sets the MasterUcrCloseDateTime of the consolidation on all of its shipments.
		/// </summary>
		/// <param name="executionContext">The <see cref="T:System.Workflow.ComponentModel.ActivityExecutionContext"/> within which to execute the activity.</param>
		/// <returns>
		/// The <see cref="T:System.Workflow.ComponentModel.ActivityExecutionStatus"/> of the activity after execution.
		/// </returns>
		protected override ActivityExecutionStatus Execute(ActivityExecutionContext executionContext)
		{
			Check.PropertyNotNull(ConsolidationSummary, this.GetMemberName(x => x.ConsolidationSummary));
			Logger.DebugFormat("Activity is: {0}", Name);
			try
			{
				var persistenceManager = new PersistenceManagerFactory().CreatePersistenceManager();
				Logger.DebugFormat("Fetching Consolidation for Id: {0}", ConsolidationSummary.Id);
				var consolidation = ConsolidationSummary.GetBusinessObject(persistenceManager) as Consolidation;
				Check.ValidBusinessObject<Consolidation>(consolidation);
				var shipmentIds = consolidation.Shipments.Select(shipment => shipment.ShipmentID);
				Logger.Debug("Creating Data Context");
				var dataContext = DirectDataAccessFactory.Create();
				foreach (var shipmentId in shipmentIds)
				{
					Logger.DebugFormat("Setting MasterUcrCloseDateTime on Shipment id: {0}", shipmentId);
					dataContext.Shipment(shipmentId).MasterUcrCloseDateTime(consolidation.MasterUcrCloseDateTime)
					           .ModifiedOn(DateTime.Now)
					           .Update();
				}
				Logger.Debug("Saving Changes");
				dataContext.SaveChanges();
			}
			catch (Exception ex)
			{
				Logger.Error("Exception occured while executing activity", ex);
				// Rethrow is put to see the exception in Event Viewer of type Error
				throw;
			}
			return ActivityExecutionStatus.Closed;
		}

		///<summary>
		///    Workflow Initialization through Visual Studio Designer.
		///</summary>
		[DebuggerNonUserCode, GeneratedCode("", "")]
		private void InitializeComponent()
		{
			this.Name = "SetMasterUcrCloseDateTimeOnAllShipmentsActivity";
		}

		/// <summary>
		///    A class which is called during runtime to validate the properties 
		///    of this activity.
		/// </summary>
		private class SetMasterUcrCloseDateTimeOnAllShipmentsActivityValidator : ActivityValidator
		{
			/// <summary>
			/// Validates the properties of the
			/// <see cref="T:System.Workflow.ComponentModel.Activity"/> object as defined with
			/// the designer.
			/// </summary>
			/// <param name="manager">
			/// The <see cref="T:System.Workflow.ComponentModel.Compiler.ValidationManager"/> object for a validation process or an empty object for all other cases.
			/// </param>
			/// <param name="obj">
			/// The <see cref="T:System.Workflow.ComponentModel.Activity"/> object to validate.
			/// </param>
			/// <returns>
			/// A <see cref="T:System.Workflow.ComponentModel.Compiler.ValidationErrorCollection"/> containing a collection of validation
			/// errors.
			/// </returns>
			public override ValidationErrorCollection ValidateProperties(ValidationManager manager, object obj)
			{
				var thisActivity = obj as SetMasterUcrCloseDateTimeOnAllShipmentsActivity;
				if (thisActivity == null)
					throw new InvalidOperationException(string.Format(WorkflowStringResources.InvalidActivityType, obj.GetType(),
					                                                  typeof (SetMasterUcrCloseDateTimeOnAllShipmentsActivity)));
				var errors = base.ValidateProperties(manager, obj);
				if (thisActivity.Parent != null)
				{
					CheckConsolidationSummary(thisActivity, errors);
				}
				return errors;
			}

			private static void CheckConsolidationSummary(SetMasterUcrCloseDateTimeOnAllShipmentsActivity activity,
			                                              ValidationErrorCollection errors)
			{
				if (activity.ConsolidationSummary == null &&
				    activity.GetBinding(ConsolidationSummaryProperty) == null)
				{
					string errorMember = activity.GetMemberName(x => x.ConsolidationSummary);
					var error =
						new ValidationError(
							string.Format(WorkflowStringResources.PropertyMustBeBoundOrNotNull, errorMember), 5001, false,
							errorMember);
					errors.Add(error);
				}
			}
		}
	}
}
