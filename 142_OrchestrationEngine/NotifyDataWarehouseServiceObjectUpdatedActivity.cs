namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities
{
	using System;
	using System.Workflow.ComponentModel;
	using System.Workflow.ComponentModel.Compiler;
	using System.Workflow.ComponentModel.Design;
	using CYRETIX.Common;
	using static CYRETIX.Common.Guard;
	using CYRETIX.Common.Logging;
	using CYRETIX.Sequoia.BusinessObjectModel;
	using CYRETIX.Sequoia.Common;
	using CYRETIX.Sequoia.Common.Resources;
	using CYRETIX.Sequoia.Server.Client.DataWarehouseService;
	using CYRETIX.Sequoia.Service.Contracts.DataWarehouseService;
	using CYRETIX.Sequoia.Service.Contracts.DataWarehouseService.DataContracts;
    using System.Reflection;

	///<summary>
	///<para> 
	/// Workflow activity that calls the DataWarehouseService's Service Operation for data import from orch engine database.
	/// Determines the type of import to perform, based on the BusinessObject type
	/// that was updated
	///<para>
	/// 
	///<para>
	/// This activity has one property that is used to help the activity determine what data export is to take place:
	///	1. UpdatedBusinessObject - The BuisnessObject instance that was updated in the orchestration engine. Necesaary for determining what gets requested from the data warehouse
	///</para>
	///</summary>
	[ActivityValidator(typeof(NotifyDataWarehouseServiceObjectUpdatedActivityValidator))]
	public class NotifyDataWarehouseServiceObjectUpdatedActivity : Activity
	{
		/// <summary>
		/// Initializes a new instance of the class.
		/// </summary>
		public NotifyDataWarehouseServiceObjectUpdatedActivity()
		{
			InitializeComponent();
		}

		/// <summary>
		///	This activity's execute implementation
		/// </summary>
		/// <param name="executionContext">The execution context of the activity</param>
		/// <returns>The ActivityExecutionStatus of the activity</returns>
		protected override ActivityExecutionStatus Execute(ActivityExecutionContext executionContext)
		{
			Check.PropertyNotNull(UpdatedBusinessObject, this.GetMemberName(x => x.UpdatedBusinessObject));

			Logger.DebugFormat("Business object type: {0}", UpdatedBusinessObject.BusinessObjectType);
			Logger.DebugFormat("Business object ID: {0}", UpdatedBusinessObject.Id);

			var importType = GetImportType();
			Logger.DebugFormat("ImportType is {0}", importType);
			if (string.IsNullOrEmpty(importType))
			{
				return ActivityExecutionStatus.Closed;
			}
			try
			{
				Logger.Debug("Calling DataWarehouseServiceClient with new DataWarehouseImportRequest");
				var client = new DataWarehouseServiceClient("dataWarehouseEndpointName");
				client.ImportData(new DataWarehouseImportRequest
				{
					ImportType = importType,
					ForceUpdate = false,
					ModifiedDateTime = DateTime.Now,
					RecordIdentifier = UpdatedBusinessObject.Id
				});	
			}
			catch (Exception x)
			{
				Logger.Error("Exception occured while executing activity", x);
				throw;
			}

			return ActivityExecutionStatus.Closed;
		}

		/// <summary>
		/// Calculates the import type from the type of the update business object.
		/// </summary>
		/// <returns>The import type</returns>
		private string GetImportType()
		{
			return UpdatedBusinessObject.BusinessObjectType.Contains("CYRETIX.Sequoia.BusinessObjectModel.Declaration") ? ImportTypeConstants.DeclarationFind : null;
		}

		/// <summary>
		/// Initializes the designer-created members of the activity.
		/// </summary>
		[System.Diagnostics.DebuggerNonUserCode]
		[System.CodeDom.Compiler.GeneratedCode("", "")]
		private void InitializeComponent()
		{
			this.Name = "NotifyDataWarehouseServiceObjectUpdatedActivity";
		}

		/// <summary>
		/// Private class that acts as a validator for the above activity
		/// </summary>
		private class NotifyDataWarehouseServiceObjectUpdatedActivityValidator : ActivityValidator
		{
			/// <summary>
			///  Virtual method provided by intermediate classes to validate activities and report validation errors
			/// </summary>
			/// <returns>
			///  Returns a collection of ValidationError
			/// </returns>
			public override ValidationErrorCollection ValidateProperties(ValidationManager manager, Object obj)
			{
				// Ensure it's the requested class type
				var activity = obj as NotifyDataWarehouseServiceObjectUpdatedActivity;
				if (activity == null)
				{
					throw new InvalidOperationException(string.Format(WorkflowStringResources.InvalidActivityType, obj.GetType(), typeof(NotifyDataWarehouseServiceObjectUpdatedActivity)));
				}

				// Create the errors collection
				var errors = base.ValidateProperties(manager, obj);

				// Exit now if this object doesn't have parent yet, because we cannot really figure out our binding context yet.
				if (activity.Parent == null) return errors;

				// Check for UpdatedBusinessObject
                CheckUpdatedBusinessObject(activity, errors);

				return errors;
			}

			/// <summary>
			/// Checks that the UpdatedBusinessObject is bound or set
			/// </summary>
			/// <param name="activity"></param>
			/// <param name="errors"></param>
			private static void CheckUpdatedBusinessObject(NotifyDataWarehouseServiceObjectUpdatedActivity activity, ValidationErrorCollection errors)
			{
				if (activity.UpdatedBusinessObject == null && activity.GetBinding(UpdatedBusinessObjectProperty) == null)
				{
					var member = activity.GetMemberName(x => x.UpdatedBusinessObject);
					var error = new ValidationError(string.Format(WorkflowStringResources.PropertyMustBeBoundOrNotNull, member), 5001, false, member);
					errors.Add(error);
				}
			}
		}

		/// <summary>
		/// This member is Non-Serializable
		/// </summary>
		[NonSerialized]
		static readonly ILoggingService Logger = new LoggingService(MethodBase.GetCurrentMethod().DeclaringType);

		/// <summary>
		/// DependencyProperty for the UpdatdedBusinessObject property.
		/// </summary>
		public static readonly DependencyProperty UpdatedBusinessObjectProperty = DependencyProperty.Register(Utilities.GetMemberName<NotifyDataWarehouseServiceObjectUpdatedActivity>(x => x.UpdatedBusinessObject), typeof(BusinessObjectSummary), typeof(NotifyDataWarehouseServiceObjectUpdatedActivity));

		/// <summary>
		/// UpdatedBusinessObject
		/// </summary>
		/// <remarks>
		/// Property for the UpdatedBusinessObject data.
		/// This gets set in the calling object, and is used to 
		/// drive the activity's functionality
		/// </remarks>
		public BusinessObjectSummary UpdatedBusinessObject
		{
			get
			{
				return ((BusinessObjectSummary)(base.GetValue(NotifyDataWarehouseServiceObjectUpdatedActivity.UpdatedBusinessObjectProperty)));
			}
			set
			{
				base.SetValue(NotifyDataWarehouseServiceObjectUpdatedActivity.UpdatedBusinessObjectProperty, value);
			}
		}
	}
}
