/*
 * Soft-deletes a declaration record as one workflow step, identified by a Guid held in a bindable
 * dependency property. Execute checks the id, loads the declaration through a persistence manager,
 * flags it deleted, stamps times and detaches its job header. When an agent inventory is attached,
 * it clears that inventory's statuses, scrambles the UCR for pre-arrival inventory and detaches
 * it, then saves everything in one call. A nested validator reports a design-time error when the
 * id has no binding and the activity sits inside a parent. Any exception during execution is
 * logged and rethrown.
 */
using System;
using System.Diagnostics;
using System.Linq.Expressions;
using System.Reflection;
using System.Text;
using System.Workflow.ComponentModel;
using System.Workflow.ComponentModel.Compiler;
using CYRETIX.Common;
using static CYRETIX.Common.Guard;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.BusinessObjectModel.Factory;
using CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary;
using CYRETIX.Sequoia.Common;
using CYRETIX.Sequoia.Common.Resources;
using FensaFen.Common.EntityModel;
using FensaFen.Persistence;

namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.DeclarationUk
{
    /// <summary>
    /// Activity to delete a Declaration.
    /// </summary>
    [ActivityValidator(typeof(DeleteDeclarationValidator))]
    public class DeleteDeclarationActivity : Activity
    {
        [NonSerialized] private static readonly ILoggingService Logger = new LoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Declare dependancy property DeclarationIdProperty.
        /// </summary>
        public static DependencyProperty DeclarationIdProperty = DependencyProperty.Register(
            Utilities.GetMemberName<DeleteDeclarationActivity>(x => x.DeclarationId),
            typeof (Guid),
            typeof (DeleteDeclarationActivity));

        /// <summary>
        /// Initializes a new instance of the <see cref="DeleteDeclarationActivity"/> class.
        /// </summary>
        public DeleteDeclarationActivity()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Gets or sets the DeclarationId property.
        /// </summary>
        /// <value>The Declaration Id to remove.</value>
        [ValidationOption(ValidationOption.Required)]
        public Guid DeclarationId
        {
            // The value lives in the workflow's dependency property store, which is what lets the
            // designer bind it to another activity's output.
            get { return ((Guid) (base.GetValue(DeclarationIdProperty))); }
            set { base.SetValue(DeclarationIdProperty, value); }
        }

        [EntryExitLogAttribute]
        protected override ActivityExecutionStatus Execute(ActivityExecutionContext executionContext)
        {
            // An empty Guid is rejected here, before a persistence manager is created or any
            // database work is done.
            Check.PropertyNotEmptyGuid(DeclarationId, this.GetMemberName(x => x.DeclarationId));

            Logger.DebugFormat("Activity is: {0}", Name);
            try
            {
                Logger.Debug("Creating PersistenceManager");
                var pm = new PersistenceManagerFactory().CreatePersistenceManager();

                //get the Declaration by Id
                Logger.DebugFormat("Retrieving Declaration with ID [{0}]", DeclarationId);
                var declaration = pm.GetEntity<Declaration>(DeclarationQueries.GetDeclarationById(DeclarationId));

                // The lookup result is tested with IsBusinessObjectNull rather than a plain null
                // comparison.
                if (declaration.IsBusinessObjectNull())
                {
                    Logger.DebugFormat("Declaration not found for ID [{0}]", DeclarationId);
                    // A missing declaration is not treated as an error: the step closes normally
                    // and nothing is saved.
                    return ActivityExecutionStatus.Closed;
                }
                
                Logger.DebugFormat("Setting IsDeleted, Finalised and removing JobHeader for Declaration ID [{0}]", declaration.DeclarationID);
                // The row is kept and only flagged, so this is a soft delete.
                declaration.IsDeleted = true;
                declaration.Finalised = DateTime.Now;
                declaration.JobHeader = null;
                declaration.ModifiedOn = DateTime.Now;

                //clear the agent inventory display statuses
                if (!declaration.AgentInventory.IsBusinessObjectNull())
                {
                    //mangle the UCR on Pre-Arrivals so can re-use in consolidations
                    Logger.DebugFormat("Clearing CustomsStatus and InventoryStatus for AgentInventory ID [{0}]", declaration.AgentInventory.AgentInventoryID);
                    // These edits are made on the inventory object itself, so they must happen
                    // before the declaration's reference to it is dropped further down.
                    declaration.AgentInventory.CustomsStatus = null;
                    declaration.AgentInventory.InventoryStatus = null;
                    declaration.AgentInventory.ModifiedOn = DateTime.Now;

                    // Comparing with true means any value other than true skips the scramble.
                    if (declaration.AgentInventory.IsPreArrival == true)
                    {
                        Logger.DebugFormat("AgentInventory ID [{0}] is a Pre-Arrival", declaration.AgentInventory.AgentInventoryID);
                        Logger.DebugFormat("Munging DUCR and removing DUCR part number and MUCR for Declaration ID [{0}]", declaration.DeclarationID);

                        // The scrambled value keeps the old length, so a 14-character UCR becomes
                        // 14 random characters. A null or empty UCR gets 35.
                        declaration.SadHeader.DeclarationUcr = MangleReference(string.IsNullOrEmpty(declaration.SadHeader.DeclarationUcr) ? 35 : declaration.SadHeader.DeclarationUcr.Length);
                        declaration.SadHeader.DeclartionUcrPartNumber = null;
                        declaration.SadHeader.MasterUcr = null;
                    }

                    //remove the AgentInventory record
                    Logger.DebugFormat("Removing AgentInventory for Declaration ID [{0}]", declaration.DeclarationID);
                    declaration.AgentInventory = null;
                }

                Logger.Debug("Saving changes");
                // Nothing is written before this single call, so a failure earlier leaves the
                // stored record unchanged.
                pm.SaveChanges();
            }
            catch (Exception ex)
            {
                Logger.Error("Exception occured while executing activity", ex);
                // A bare throw keeps the original stack trace and hands the fault on to the
                // workflow runtime.
                throw;
            }

            return ActivityExecutionStatus.Closed;
        }

        /// <summary>
        /// Builds a string of exactly length random characters. Zero or a negative length yields an
        /// empty string.
        /// </summary>
        private static string MangleReference(int length)
        {
            var sb = new StringBuilder();
            var random = new RandomWrapper();

            for (int i = 0; i < length; i++)
            {
                // The code is the floor of 32 times NextDouble. For 0.5 that is 16, giving the
                // character with code 16.
                var character = Convert.ToChar(Convert.ToInt32(Math.Floor(32 * random.NextDouble())));

                sb.Append(character);
            }

            return sb.ToString();
        }

        [DebuggerNonUserCode]
        private void InitializeComponent()
        {
            Name = "DeleteDeclarationActivity";
        }

        /// <summary>
        /// Attached to the activity through the ActivityValidator attribute on the class.
        /// </summary>
        private class DeleteDeclarationValidator : ActivityValidator
        {
            public override ValidationErrorCollection ValidateProperties(ValidationManager manager, object obj)
            {
                var activity = obj as DeleteDeclarationActivity;
                // A wrong object type is a programming error, so it throws instead of adding a
                // validation error.
                if (activity == null)
                    throw new InvalidOperationException(
                        String.Format(WorkflowStringResources.InvalidActivityType, obj.GetType(),
                                      typeof (DeleteDeclarationActivity)));

                // Errors found by the base validator are kept, and this class's checks are added
                // to the same collection.
                ValidationErrorCollection errors = base.ValidateProperties(manager, obj);

                // Only validate if the activity has a parent
                if (activity.Parent != null)
                {
                    CheckDeclarationId(activity, errors);
                }

                return errors;
            }

            private static void CheckDeclarationId(DeleteDeclarationActivity activity, ValidationErrorCollection errors)
            {
                // The check looks only for a binding, so a value assigned directly to the property
                // without a binding still produces this error.
                if (activity.GetBinding(DeclarationIdProperty) == null)
                {
                    var propertyName = activity.GetMemberName(x => x.DeclarationId);
                    var error = new ValidationError(
                        string.Format(WorkflowStringResources.PropertyMustBeBoundOrNotNull, propertyName), 5001,
                        false, propertyName);
                    // The false argument marks the entry as an error rather than a warning. The
                    // property name lets the designer point at the offending property.
                    errors.Add(error);
                }
            }
        }
    }
}
