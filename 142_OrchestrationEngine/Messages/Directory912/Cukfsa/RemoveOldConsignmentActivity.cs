/*
 * Removes every consignment tagged with the Old FSA section from the bound inventory query
 * response, changing that response object in place so that later steps see only the remaining
 * sections. At design time the nested validator checks that the response property is bound
 * whenever the activity sits inside a parent. At run time Execute checks that the property is not
 * null, removes the Old consignments and closes at once without scheduling any child work.
 */
using System;
using System.Linq;
using System.Workflow.ComponentModel.Compiler;
using System.Workflow.ComponentModel.Serialization;
using System.Workflow.ComponentModel;
using System.Workflow.ComponentModel.Design;
using System.Workflow.Activities.Rules;

using CYRETIX.Common;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.BusinessObjectModel.CcsukInventoryQuery;
using CYRETIX.Sequoia.BusinessObjectModel.Factory;
using CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary;
using CYRETIX.Sequoia.Common.Resources;
using FensaFen.Persistence;

namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory912.Cukfsa
{
    /// <summary>
    /// The workflow designer and compiler run the nested validator below for every instance of this
    /// activity.
    /// </summary>
    [ActivityValidator(typeof(RemoveOldConsignmentActivity.RemoveOldConsignmentActivityValidator))]
    public class RemoveOldConsignmentActivity : Activity
    {
        [NonSerialized]
        static readonly ILoggingService Logger = new LoggingService(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        #region Dependency properties

        /// <summary>
        /// The property name is taken from the lambda, so renaming the CLR property keeps this
        /// registration and the accessors in step.
        /// </summary>
        public static DependencyProperty InventoryQueryResponseProperty = DependencyProperty.Register(Utilities.GetMemberName<RemoveOldConsignmentActivity>(x => x.InventoryQueryResponse), typeof(InventoryQueryResponse), typeof(RemoveOldConsignmentActivity));

        #endregion

        #region Input and Output Properties

        public InventoryQueryResponse InventoryQueryResponse
        {
            get { return (InventoryQueryResponse)GetValue(InventoryQueryResponseProperty); }
            set { SetValue(InventoryQueryResponseProperty, value); }
        }

        #endregion

        private class RemoveOldConsignmentActivityValidator : ActivityValidator
        {
            public override ValidationErrorCollection ValidateProperties(ValidationManager manager, object obj)
            {
                // Any other object type is treated as a programming error and throws, rather than
                // being reported as a validation error.
                if (!(obj is RemoveOldConsignmentActivity activity))
                    throw new InvalidOperationException(String.Format(WorkflowStringResources.InvalidActivityType,
                                                                      obj.GetType(),
                                                                      typeof (RemoveOldConsignmentActivity)));

                var errors = base.ValidateProperties(manager, obj);

                // only validate when parented.
                if (activity.Parent != null)    {
                    CheckDeclarationProperty(activity, errors);
                }

                return errors;
            }

            private static void CheckDeclarationProperty(RemoveOldConsignmentActivity activity, ValidationErrorCollection errors)
            {
                // Only a binding satisfies this check, so a value assigned directly without a
                // binding still produces the error.
                if (activity.GetBinding(InventoryQueryResponseProperty) == null) {
                    var propertyName = activity.GetMemberName<RemoveOldConsignmentActivity, InventoryQueryResponse>(x => x.InventoryQueryResponse);

                    // Error number 5001 is reported with isWarning false, so it counts as an error
                    // rather than a warning.
                    var err = new ValidationError(
                        String.Format(WorkflowStringResources.PropertyMustBeBound, propertyName),
                        5001,
                        false, // it's not a warning
                        propertyName);
                    errors.Add(err);
                }
            }
        }        
        
        public RemoveOldConsignmentActivity()
        {
            InitializeComponent();
        }

        protected override ActivityExecutionStatus Execute(ActivityExecutionContext executionContext)
        {
            // Validation only proves that a binding exists, not that it supplies a value, so null
            // is still checked here before use.
            CYRETIX.Common.Guard.Check.PropertyNotNull(InventoryQueryResponse, "InventoryQueryResponse");

            Logger.Debug("Removing 'Old' section from generated reposnse in message");

            // Only Old sections are matched; consignments in any other section, such as New, stay
            // in the response.
            var oldConsignments = InventoryQueryResponse.Consignments
                                                        .Where(response => response.FsaSection == FsaSection.Old);

            // remove it to avoid validation errors
            foreach (var oldConsignment in oldConsignments)
                InventoryQueryResponse.RemoveConsignment(oldConsignment);

            // All work is synchronous, so the activity closes as soon as the removals finish.
            return ActivityExecutionStatus.Closed;
        }

        #region Component Designer generated code

        [System.Diagnostics.DebuggerNonUserCode]
        private void InitializeComponent()
        {
            this.Name = "RemoveOldConsignmentActivity";
        }
        #endregion
    }
}
