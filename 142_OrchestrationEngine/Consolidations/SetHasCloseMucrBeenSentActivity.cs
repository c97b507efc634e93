/*
 * A workflow activity that sets the HasCloseMucrBeenSent flag to true on either a consolidation or
 * a shipment and saves the change through a direct data-access context. When the activity has a
 * parent, the nested validator requires ConsolidationId and ShipmentId each to be non-empty or
 * bound, and it does this by calling two static check methods declared on the outer class. At run
 * time, Execute chooses its target by which id is non-empty, with the consolidation taking
 * precedence. It skips all data access when both ids are empty. Exceptions are logged and
 * rethrown; otherwise the activity returns Closed.
 */
using System;
using System.Workflow.ComponentModel;
using System.Workflow.ComponentModel.Compiler;

using CYRETIX.Common;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common.Resources;
using CYRETIX.Sequoia.OrchestrationEngine.Common;
using CYRETIX.Sequoia.DirectDataAccess;
using System.Reflection;
using System.Linq.Expressions;

namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Consolidations
{
	[ActivityValidator(typeof(SetHasCloseMucrBeenSentActivity.SetHasCloseMucrBeenSentActivityValidator))]
    public class SetHasCloseMucrBeenSentActivity : Activity {

		[NonSerialized]
        private static readonly ILoggingService Logger = new LoggingService(MethodBase.GetCurrentMethod().DeclaringType);
		/// <summary>
		/// Both properties are registered under names taken from lambdas, so the registrations
		/// follow renames and their values can be supplied by workflow bindings.
		/// </summary>
		public static readonly DependencyProperty ConsolidationIdProperty = DependencyProperty.Register(CYRETIX.Common.Utilities.GetMemberName<SetHasCloseMucrBeenSentActivity>(x => x.ConsolidationId), typeof(Guid), typeof(SetHasCloseMucrBeenSentActivity));
		public static readonly DependencyProperty ShipmentIdProperty = DependencyProperty.Register(CYRETIX.Common.Utilities.GetMemberName<SetHasCloseMucrBeenSentActivity>(x => x.ShipmentId), typeof(Guid), typeof(SetHasCloseMucrBeenSentActivity));

		public Guid ConsolidationId
		{
			get { return ((Guid)base.GetValue(SetHasCloseMucrBeenSentActivity.ConsolidationIdProperty)); }
			set { base.SetValue(SetHasCloseMucrBeenSentActivity.ConsolidationIdProperty, value); }
		}

		public Guid ShipmentId
		{
			get { return ((Guid)base.GetValue(SetHasCloseMucrBeenSentActivity.ShipmentIdProperty)); }
			set { base.SetValue(SetHasCloseMucrBeenSentActivity.ShipmentIdProperty, value); }
		}

		public SetHasCloseMucrBeenSentActivity()
		{
		    InitializeComponent();
		}

		[System.Diagnostics.DebuggerNonUserCode]
		private void InitializeComponent()
		{
			this.Name = "SetHasCloseMucrBeenSentActivity";
		}

		class SetHasCloseMucrBeenSentActivityValidator : ActivityValidator
		{
			public override ValidationErrorCollection ValidateProperties(ValidationManager manager, object obj)
			{
				SetHasCloseMucrBeenSentActivity activity = obj as SetHasCloseMucrBeenSentActivity;
				if (activity == null)
				{
					throw new InvalidOperationException(string.Format(WorkflowStringResources.InvalidActivityType, obj.GetType(), typeof(SetHasCloseMucrBeenSentActivity)));
				}
				ValidationErrorCollection validationResults = base.ValidateProperties(manager, obj);
				// The two checks run only for an activity that has a parent, and they add their
				// errors to the base results.
				if (activity.Parent != null)
				{
					CheckConsolidationId(activity, validationResults);
					CheckShipmentId(activity, validationResults);
				}
				return validationResults;
			}
		}

		/// <summary>
		/// This is declared on the outer class; the nested validator can still call it because a
		/// nested type can reach its container's private members.
		/// </summary>
		private static void CheckConsolidationId(SetHasCloseMucrBeenSentActivity activity, ValidationErrorCollection errors)
		{
			// An empty id is accepted when the property is bound. CheckShipmentId uses the same
			// error number 5001, so only the propName argument tells which property failed.
			if (activity.ConsolidationId == Guid.Empty && activity.GetBinding(ConsolidationIdProperty) == null)
			{
				string propName = activity.GetMemberName(x => x.ConsolidationId);
				ValidationError error = new ValidationError(string.Format(WorkflowStringResources.PropertyMustBeBoundOrNotNull, propName), 5001, false, propName);
				errors.Add(error);
			}
		}

		private static void CheckShipmentId(SetHasCloseMucrBeenSentActivity activity, ValidationErrorCollection errors)
		{
			if (activity.ShipmentId == Guid.Empty && activity.GetBinding(ShipmentIdProperty) == null)
			{
				string propName = activity.GetMemberName(x => x.ShipmentId);
				ValidationError error = new ValidationError(string.Format(WorkflowStringResources.PropertyMustBeBoundOrNotNull, propName), 5001, false, propName);
				errors.Add(error);
			}
		}

		protected override ActivityExecutionStatus Execute(ActivityExecutionContext executionContext)
        {
			// With both ids empty there is nothing to flag, so the method returns before any data
			// context is created.
			if (ConsolidationId == Guid.Empty && ShipmentId == Guid.Empty)
                return ActivityExecutionStatus.Closed;

			Logger.DebugFormat("Activity is: {0}", Name);
			try {
                Logger.Debug("Creating Data Context");
                DataContext dataContext = DirectDataAccessFactory.Create();

				// The consolidation wins when both ids are set. For example, with ConsolidationId
				// A and ShipmentId B, only consolidation A is updated and shipment B is left as it
				// was. ShipmentId is used only when ConsolidationId is Guid.Empty.
				if (ConsolidationId != Guid.Empty) {
                    Logger.DebugFormat("Updating HasCloseMucrBeenSent on Consolidation: {0}", this.ConsolidationId);
					dataContext.Consolidation(this.ConsolidationId).HasCloseMucrBeenSent(true).ModifiedOn(DateTime.Now).Update();
				} else {
                    Logger.DebugFormat("Updating HasCloseMucrBeenSent on Shipment: {0}", this.ShipmentId);					
					dataContext.Shipment(this.ShipmentId).HasCloseMucrBeenSent(true).ModifiedOn(DateTime.Now).Update();
				}

                Logger.Trace("Saving Changes");
                // A single SaveChanges call follows whichever branch ran, and it sits inside the
                // try, so a failure here is also logged and rethrown.
                dataContext.SaveChanges();
            }
            catch (Exception ex) {
                // The exception is passed as a separate argument instead of being formatted into
                // the message; the bare throw then keeps its original stack trace.
                Logger.Error("Exception occured while executing activity", ex);
                throw;
            }

            return ActivityExecutionStatus.Closed;
        }
    }
}
