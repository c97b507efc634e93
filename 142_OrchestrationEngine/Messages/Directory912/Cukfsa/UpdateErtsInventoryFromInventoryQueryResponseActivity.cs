/*
 * A Windows Workflow activity that takes an inventory query response and, when it holds exactly
 * one consignment, passes that consignment to UpdateOrCreateErtsInventoryFromCukfsaMessage,
 * together with the id from the bound business object summary and the EDI message. All three
 * inputs are dependency properties, so workflow bindings supply their values at run time. A nested
 * validator, attached through the ActivityValidator attribute, adds an error for each of the
 * response and summary properties that is not bound. Execute does its work synchronously and
 * closes at once.
 */
using System;
using System.Diagnostics;
using System.Linq.Expressions;
using System.Reflection;
using System.Workflow.ComponentModel;
using System.Workflow.ComponentModel.Compiler;
using System.Workflow.ComponentModel.Design;
using CYRETIX.Common;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.BusinessObjectModel.CcsukInventoryQuery;
using CYRETIX.Sequoia.Common.Resources;
using CYRETIX.Sequoia.EdiMessages;
using CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory912.Cukfsa;

namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory912.Cukfsa
{
    [ActivityValidator(typeof(UpdateErtsInventoryFromInventoryQueryResponseActivity.UpdateErtsInventoryFromInventoryQueryResponseActivityValidator))]
    public class UpdateErtsInventoryFromInventoryQueryResponseActivity : Activity
    {
        /// <summary>
        /// One logger is shared by every instance; its category is the declaring type, found
        /// through reflection.
        /// </summary>
        [NonSerialized]
        private static readonly ILoggingService Logger = new LoggingService(MethodInfo.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// The registered name comes from the lambda given to Utilities.GetMemberName, so it
        /// follows the wrapper property below when that property is renamed.
        /// </summary>
        public static DependencyProperty InventoryQueryResponseProperty = DependencyProperty.Register(Utilities.GetMemberName<UpdateErtsInventoryFromInventoryQueryResponseActivity>(x => x.InventoryQueryResponse), typeof (InventoryQueryResponse), typeof (UpdateErtsInventoryFromInventoryQueryResponseActivity));
        public static DependencyProperty ErtsInventoryBusinessObjectSummaryProperty = DependencyProperty.Register(Utilities.GetMemberName<UpdateErtsInventoryFromInventoryQueryResponseActivity>(x => x.ErtsInventoryBusinessObjectSummary), typeof (BusinessObjectSummary), typeof (UpdateErtsInventoryFromInventoryQueryResponseActivity));
        public static DependencyProperty EdiMessageProperty = DependencyProperty.Register(Utilities.GetMemberName<UpdateErtsInventoryFromInventoryQueryResponseActivity>(x => x.EdiMessage), typeof (IEdiMessage), typeof (UpdateErtsInventoryFromInventoryQueryResponseActivity));

        /// <summary>
        /// Required tells workflow validation that this property must have a value or a binding.
        /// </summary>
        [ValidationOption(ValidationOption.Required)]
        public InventoryQueryResponse InventoryQueryResponse
        {
            get
            {
                return (InventoryQueryResponse) (GetValue(InventoryQueryResponseProperty));
            }
            set
            {
                SetValue(InventoryQueryResponseProperty, value);
            }
        }

        /// <summary>
        /// Execute reads only the Id of this summary, which picks the record to update.
        /// </summary>
        public BusinessObjectSummary ErtsInventoryBusinessObjectSummary
        {
            get
            {
                return (BusinessObjectSummary) (GetValue(ErtsInventoryBusinessObjectSummaryProperty));
            }
            set
            {
                SetValue(ErtsInventoryBusinessObjectSummaryProperty, value);
            }
        }

        /// <summary>
        /// The validator does not check this binding, so it may be null when it reaches the update
        /// class.
        /// </summary>
        public IEdiMessage EdiMessage
        {
            get
            {
                return (IEdiMessage) (GetValue(EdiMessageProperty));
            }
            set
            {
                SetValue(EdiMessageProperty, value);
            }
        }

        public UpdateErtsInventoryFromInventoryQueryResponseActivity()
        {
            InitializeComponent();
        }

        #region Overridden methods

        protected override ActivityExecutionStatus Execute(ActivityExecutionContext executionContext)
        {
            // Execute expects the response and its Consignments list to be non-null. Any count
            // other than one exits without an update, so zero consignments also end here.
            if (InventoryQueryResponse.Consignments.Count != 1)
            {
                Logger.Debug(x => x.Message("Query response contains more than one consignment - exiting"));
                return ActivityExecutionStatus.Closed;
            }

            Logger.Debug(x => x.Message("Invoking class to update or create ErtsInventory record from query response consignment record"));
            var updateErtsInventoryFromCukfsa = new UpdateOrCreateErtsInventoryFromCukfsaMessage();
            // Index 0 is safe because the guard above leaves exactly one consignment.
            updateErtsInventoryFromCukfsa.UpdateErtsInventoryFromResponseConsignment(ErtsInventoryBusinessObjectSummary.Id,
                                                                                     InventoryQueryResponse.Consignments[
                                                                                         0],
                                                                                     EdiMessage);

            // Returning Closed tells the runtime that the activity finished during this call.
            return ActivityExecutionStatus.Closed;
        }

        private class UpdateErtsInventoryFromInventoryQueryResponseActivityValidator : ActivityValidator
        {
            public override ValidationErrorCollection ValidateProperties(ValidationManager manager, object obj)
            {
                var activity = obj as UpdateErtsInventoryFromInventoryQueryResponseActivity;
                // The validator is registered only for this activity type, so any other object
                // passed in is reported as an invalid activity type.
                if (activity == null)
                    throw new InvalidOperationException(
                        string.Format(WorkflowStringResources.InvalidActivityType, obj.GetType(),
                                      typeof (UpdateErtsInventoryFromInventoryQueryResponseActivity)));

                // The base errors are collected first, and the binding errors below are added to
                // the same collection.
                var errors = base.ValidateProperties(manager, obj);

                // An activity with no parent skips the binding checks and returns only the base
                // errors.
                if (activity.Parent != null)
                {
                    CheckInventoryQueryResponse(activity, errors);
                    CheckErtsInventoryBusinessObjectSummary(activity, errors);
                }

                return errors;
            }

            private static void CheckInventoryQueryResponse(UpdateErtsInventoryFromInventoryQueryResponseActivity activity,
                                             ValidationErrorCollection errors)
            {
                // GetBinding returns null when the property has no ActivityBind, so even a literal
                // value set directly still produces this error.
                if (activity.GetBinding(UpdateErtsInventoryFromInventoryQueryResponseActivity.InventoryQueryResponseProperty) == null)
                {
                    var memberName = activity.GetMemberName(x => x.InventoryQueryResponse);
                    // Both checks use error number 5001 and set PropertyName, which ties the error
                    // to that property.
                    var error = new ValidationError(string.Format(WorkflowStringResources.PropertyMustBeBound, memberName), 5001) { PropertyName = memberName };
                    errors.Add(error);
                }
            }

            private static void CheckErtsInventoryBusinessObjectSummary(UpdateErtsInventoryFromInventoryQueryResponseActivity activity,
                                                             ValidationErrorCollection errors)
            {
                if (activity.GetBinding(UpdateErtsInventoryFromInventoryQueryResponseActivity.ErtsInventoryBusinessObjectSummaryProperty) == null)
                {
                    var memberName = activity.GetMemberName(x => x.ErtsInventoryBusinessObjectSummary);
                    var error = new ValidationError(string.Format(WorkflowStringResources.PropertyMustBeBound, memberName), 5001) { PropertyName = memberName };
                    errors.Add(error);
                }
            }
        }

        #endregion Overridden methods

        #region Activity Designer generated code

        /// <summary>
        /// Gives the activity its default name at construction.
        /// </summary>
        [DebuggerNonUserCode]
        private void InitializeComponent()
        {
            Name = "UpdateErtsInventoryFromInventoryQueryResponseActivity";
        }

        #endregion
    }
}
