/*
 * Decides at run time which child activity collects the IDs of amended ERTS records, based on the
 * type string of the business object summary. One IfElse activity tests its branches in order:
 * receipt first, then inventory, and otherwise a code activity throws to end the workflow. Both
 * child activities read the same ObjectSummary through bindings to this activity. Afterwards,
 * RecordIdsToSend picks whichever child's ID list is filled. A nested validator requires
 * ObjectSummary to be set or bound whenever the activity has a parent.
 */
using System;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.Linq.Expressions;
using System.Reflection;
using System.Workflow.Activities;
using System.Workflow.ComponentModel;
using System.Workflow.ComponentModel.Compiler;
using CYRETIX.Common;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Common.Resources;

namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Erts
{
	/// <summary>
	/// Attaches the nested validator, so workflow compilation and the designer check ObjectSummary.
	/// </summary>
	[ActivityValidator(typeof (GetListOfAmendedErtsRecordsActivity.GetListOfAmendedErtsRecordsActivityValidator))]
	public class GetListOfAmendedErtsRecordsActivity : SequenceActivity
	{
		#region Fields

		/// <summary>
		/// One logger shared by all instances.
		/// </summary>
		[NonSerialized]
		private static readonly ILoggingService Logger =
			new LoggingService(MethodInfo.GetCurrentMethod().DeclaringType);

		/// <summary>
		/// Backing store for ObjectSummary, which can hold either a direct value or an ActivityBind
		/// supplied by the enclosing workflow.
		/// </summary>
		public static readonly DependencyProperty ObjectSummaryProperty =
			DependencyProperty.Register(Utilities.GetMemberName((GetListOfAmendedErtsRecordsActivity x) => x.ObjectSummary),
			                            typeof (BusinessObjectSummary), typeof (GetListOfAmendedErtsRecordsActivity));

		private CodeActivity ThrowException;
		private IfElseBranchActivity UnexpectedBusinessObject;
		private GetListOfRecordsToSendFromErtsReceiptActivity GetRecordsToSendFromErtsReceipt;
		private GetListOfRecordsToSendFromErtsInventoryActivity GetRecordsToSendFromErtsInventory;
		private IfElseBranchActivity SummaryContainsErtsInventory;
		private IfElseBranchActivity SummaryContainsErtsReceipt;
		private IfElseActivity CheckObjectSummaryType;

		#endregion

		public GetListOfAmendedErtsRecordsActivity()
		{
			InitializeComponent();
		}

		#region Private methods

		/// <summary>
		/// CanModifyActivities must be true while children are added and is set false at the end to
		/// freeze the tree. Both ActivityBind objects point at this activity's ObjectSummary by
		/// name, so each child sees its value at run time. Branch order matters: receipt is tested
		/// before inventory, and the last branch has no condition, so it acts as the else.
		/// </summary>
		[DebuggerNonUserCode]
		private void InitializeComponent()
		{
			CanModifyActivities = true;
			var preSendValidationBinding = new ActivityBind();
			var preSendValidationBinding1 = new ActivityBind();
			var codeconditionactivitybind = new CodeCondition();
			var codeconditionactivitybind1 = new CodeCondition();
			ThrowException = new CodeActivity();
			GetRecordsToSendFromErtsInventory = new GetListOfRecordsToSendFromErtsInventoryActivity();
			GetRecordsToSendFromErtsReceipt = new GetListOfRecordsToSendFromErtsReceiptActivity();
			UnexpectedBusinessObject = new IfElseBranchActivity();
			SummaryContainsErtsInventory = new IfElseBranchActivity();
			SummaryContainsErtsReceipt = new IfElseBranchActivity();
			CheckObjectSummaryType = new IfElseActivity();
			// 
			// ThrowException
			// 
			ThrowException.Name = "ThrowException";
			ThrowException.ExecuteCode += RaiseException;
			// 
			// preSendValidationBinding
			// 
			preSendValidationBinding.Name = "GetListOfAmendedErtsRecordsActivity";
			preSendValidationBinding.Path = "ObjectSummary";
			// 
			// GetRecordsToSendFromErtsInventory
			// 
			GetRecordsToSendFromErtsInventory.Name = "GetRecordsToSendFromErtsInventory";
			GetRecordsToSendFromErtsInventory.SetBinding(GetListOfRecordsToSendFromErtsInventoryActivity.ErtsInventorySummaryProperty, preSendValidationBinding);
			// 
			// preSendValidationBinding1
			// 
			preSendValidationBinding1.Name = "GetListOfAmendedErtsRecordsActivity";
			preSendValidationBinding1.Path = "ObjectSummary";
			// 
			// GetRecordsToSendFromErtsReceipt
			// 
			GetRecordsToSendFromErtsReceipt.Name = "GetRecordsToSendFromErtsReceipt";
			GetRecordsToSendFromErtsReceipt.SetBinding(GetListOfRecordsToSendFromErtsReceiptActivity.ErtsReceiptSummaryProperty, preSendValidationBinding1);
			// 
			// UnexpectedBusinessObject
			// 
			UnexpectedBusinessObject.Activities.Add(ThrowException);
			UnexpectedBusinessObject.Name = "UnexpectedBusinessObject";
			// 
			// SummaryContainsErtsInventory
			// 
			SummaryContainsErtsInventory.Activities.Add(GetRecordsToSendFromErtsInventory);
			codeconditionactivitybind.Condition += IsBusinessObjectTypeErtsInventory;
			SummaryContainsErtsInventory.Condition = codeconditionactivitybind;
			SummaryContainsErtsInventory.Name = "SummaryContainsErtsInventory";
			// 
			// SummaryContainsErtsReceipt
			// 
			SummaryContainsErtsReceipt.Activities.Add(GetRecordsToSendFromErtsReceipt);
			codeconditionactivitybind1.Condition += IsBusinessObjectTypeErtsReceipt;
			SummaryContainsErtsReceipt.Condition = codeconditionactivitybind1;
			SummaryContainsErtsReceipt.Name = "SummaryContainsErtsReceipt";
			// 
			// CheckObjectSummaryType
			// 
			CheckObjectSummaryType.Activities.Add(SummaryContainsErtsReceipt);
			CheckObjectSummaryType.Activities.Add(SummaryContainsErtsInventory);
			CheckObjectSummaryType.Activities.Add(UnexpectedBusinessObject);
			CheckObjectSummaryType.Name = "CheckObjectSummaryType";
			// 
			// GetListOfAmendedErtsRecordsActivity
			// 
			Activities.Add(CheckObjectSummaryType);
			Name = "GetListOfAmendedErtsRecordsActivity";
			CanModifyActivities = false;
		}

		private void IsBusinessObjectTypeErtsReceipt(object sender, ConditionalEventArgs e)
		{
			// Requires "ertsreceipt" at an index above zero, so "Sequoia.ErtsReceipt" yields true,
			// while a type string starting with "ertsreceipt" gives index 0 and yields false.
			bool result = ObjectSummary.BusinessObjectType.ToLower().IndexOf("ertsreceipt", StringComparison.Ordinal) > 0;

			Logger.DebugFormat("Business object summary contains ErtsReceipt - [{0}]", result);

			e.Result = result;
		}

		private void IsBusinessObjectTypeErtsInventory(object sender, ConditionalEventArgs e)
		{
			// Same rule as the receipt test: the match must start after the first character.
			bool result = ObjectSummary.BusinessObjectType.ToLower().IndexOf("ertsinventory", StringComparison.Ordinal) > 0;

			Logger.DebugFormat("Business object summary contains ErtsInventory - [{0}]", result);

			e.Result = result;
		}

		/// <summary>
		/// Logs the unexpected business object type and throws an exception to terminate the workflow.
		/// </summary>
		private void RaiseException(object sender, EventArgs e)
		{
			Logger.DebugFormat("Unexpected Business object type received [{0}]", ObjectSummary.BusinessObjectType);

			Logger.Debug("Throwing an exception to terminate workflow");

			// The unhandled exception faults this activity, which ends the workflow unless an
			// enclosing fault handler catches it.
			throw new InvalidOperationException(string.Format("Unexpected Business Object [{0}] received.", ObjectSummary.BusinessObjectType));
		}

		private static void CheckObjectSummary(GetListOfAmendedErtsRecordsActivity activity, ValidationErrorCollection errors)
		{
			// Reports an error only when there is neither a direct value nor a binding; any
			// binding counts, since its value is unknown at design time.
			if ((activity.ObjectSummary == null) && (activity.GetBinding(ObjectSummaryProperty) == null))
			{
				string propertyName = activity.GetMemberName(x => x.ObjectSummary);
				var error = new ValidationError(
					string.Format(WorkflowStringResources.PropertyMustBeBoundOrNotNull, propertyName),
					5001, false, propertyName);
				errors.Add(error);
			}
		}

		#endregion

		#region Properties

		public BusinessObjectSummary ObjectSummary
		{
			get { return ((BusinessObjectSummary) (GetValue(ObjectSummaryProperty))); }
			set { SetValue(ObjectSummaryProperty, value); }
		}

		/// <summary>
		/// Returns <see cref="GetListOfRecordsToSendFromErtsReceiptActivity.ErtsInventoryIdsToSend"/>
		/// if it has any items, otherwise returns <see cref="GetListOfRecordsToSendFromErtsInventoryActivity.ErtsInventoryIdsToSend"/>
		/// </summary>
		public ReadOnlyCollection<Guid> RecordIdsToSend
		{
			// The receipt child's list wins only if it is non-empty; if the receipt branch ran but
			// found nothing, the inventory child's list is returned instead.
			get { return GetRecordsToSendFromErtsReceipt.ErtsInventoryIdsToSend.Count > 0 ? GetRecordsToSendFromErtsReceipt.ErtsInventoryIdsToSend : GetRecordsToSendFromErtsInventory.ErtsInventoryIdsToSend; }
		}

		#endregion
		#region Nested type: GetListOfAmendedErtsRecordsActivityValidator

		private class GetListOfAmendedErtsRecordsActivityValidator : ActivityValidator
		{
			public override ValidationErrorCollection ValidateProperties(ValidationManager manager, object obj)
			{
				var ParentWorkflow = obj as GetListOfAmendedErtsRecordsActivity;

				// If this validator is attached to any other type, it throws instead of returning
				// errors.
				if (ParentWorkflow == null)
					throw new InvalidOperationException(string.Format(WorkflowStringResources.InvalidActivityType, obj.GetType(),
					                                                  typeof (GetListOfAmendedErtsRecordsActivity)));

				ValidationErrorCollection errors = base.ValidateProperties(manager, obj);

				// ObjectSummary is checked only when the activity sits inside a parent; a
				// standalone root activity skips the check.
				if (ParentWorkflow.Parent != null)
				{
					CheckObjectSummary(ParentWorkflow, errors);
				}

				return errors;
			}
		}

		#endregion
	}
}
