/*
 * Workflow activity that soft-deletes an ERTS inventory record. Execute checks that
 * BusinessObjectSummary is set, then DeleteRecord loads the record, detaches any linked agent
 * inventory, and overwrites the air waybill fields with random characters. It also clears the
 * parent link, flags the record as deleted and saves through a direct data context. A nested
 * validator reports at design time when the summary is neither set nor bound, unless the activity
 * is the root.
 */
using System;
using System.Workflow.ComponentModel.Compiler;
using System.Workflow.ComponentModel;
using CYRETIX.Common;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.BusinessObjectModel.Factory;
using CYRETIX.Sequoia.Common.Resources;
using static CYRETIX.Common.Guard;
using CYRETIX.Sequoia.DirectDataAccess;
using FensaFen.Common.EntityModel;
using CYRETIX.Sequoia.Common.AopPatterns;

namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Erts
{
    /// <summary>
    /// Ties the activity to the nested validator, so the workflow compiler runs
    /// CheckBusinessObjectSummary on it.
    /// </summary>
    [ActivityValidator(typeof(DeleteErtsInventoryRecordActivity.DeleteErtsInventoryRecordValidator))]
    public class DeleteErtsInventoryRecordActivity : Activity
    {
        public DeleteErtsInventoryRecordActivity()
        {
            InitializeComponent();
        }
        [System.Diagnostics.DebuggerNonUserCode]
        [ExceptionAspect]
        [LogAspect]
        private void InitializeComponent()
        {
            Name = "DeleteErtsInventoryRecordActivity";
        }



        //*************************************************************
        // Properties below this point
        //*************************************************************

        public static DependencyProperty BusinessObjectSummaryProperty = DependencyProperty.Register(Utilities.GetMemberName<DeleteErtsInventoryRecordActivity>(x => x.BusinessObjectSummary), typeof(BusinessObjectSummary), typeof(DeleteErtsInventoryRecordActivity));
        
        /// <summary>
        /// Stored in the dependency property, so the value can be set directly or bound from
        /// another workflow activity.
        /// </summary>
        [ExceptionAspect]
        [LogAspect]
        public BusinessObjectSummary BusinessObjectSummary
        {
            get { return (BusinessObjectSummary)GetValue(BusinessObjectSummaryProperty); }
            set { SetValue(BusinessObjectSummaryProperty, value); }
        }



        //*************************************************************
        // Methods below this point
        //*************************************************************

        [ExceptionAspect]
        [LogAspect]
        protected override ActivityExecutionStatus Execute(ActivityExecutionContext executionContext)
        {
            // Stops before any data access when no summary was supplied at run time.
            Check.PropertyNotNull(BusinessObjectSummary, this.GetMemberName(x => x.BusinessObjectSummary));

            DeleteRecord();

            // The work runs synchronously, so the activity closes at once.
            return ActivityExecutionStatus.Closed;
        }
        [ExceptionAspect]
        [LogAspect]
        private void DeleteRecord()
        {
            var persistenceMgr = new PersistenceManagerFactory().CreatePersistenceManager();
            
            // The as cast yields null when the loaded object is not an ErtsInventory, and the
            // check below runs before any member is used.
            var ertsInventory = BusinessObjectSummary.GetBusinessObject(persistenceMgr) as ErtsInventory;

            var dataContext = DirectDataAccessFactory.Create();

            Check.ValidBusinessObject(ertsInventory);

            // The agent inventory's link is cleared first, so no agent record still points at the
            // deleted ERTS record.
            if (!ertsInventory.AgentInventory.IsBusinessObjectNull())
            {
                var agentInventoryID = ertsInventory.AgentInventory.AgentInventoryID;
                dataContext.AgentInventory(agentInventoryID).ErtsInventoryID((Guid?)null).Update();
            }

            // The row is kept and flagged as deleted rather than removed. Its waybill master and
            // house get 8 random characters, its prefix 3, and its parent link is cleared.
            dataContext.ErtsInventory(BusinessObjectSummary.Id)
                .AirWaybillMaster(MangleReference(8))
                .AirWaybillHouse(MangleReference(8))
                .AirWaybillPrefix(MangleReference(3))
                .ParentErtsInventoryID((Guid?)null)
                .IsRecordDeleted(true)
                .Update();

            // Runs after both Update chains on the same data context.
            dataContext.SaveChanges();
        }
        /// <summary>
        /// Builds a string of the given length from random characters. NextDouble is in [0, 1), so
        /// each code is floor(32 × value), in the range 0 to 31. For example, 0.5 gives code 16.
        /// </summary>
        [ExceptionAspect]
        [LogAspect]
        private static string MangleReference(int length)
        {
            var result = new System.Text.StringBuilder();
            var randomGenerator = new Random();

            for (var i = 0; i < length; i++)
            {
                var asciiChr = Convert.ToChar(Convert.ToInt32(Math.Floor(32 * randomGenerator.NextDouble())));
                result.Append(asciiChr);
            }
            return result.ToString();
        }

        /// <summary>
        /// Runs when the workflow is compiled, not when it executes.
        /// </summary>
        private class DeleteErtsInventoryRecordValidator : ActivityValidator
        {
            [ExceptionAspect]
            [LogAspect]
            public override ValidationErrorCollection ValidateProperties(ValidationManager manager, object obj)
            {
                var activity = obj as DeleteErtsInventoryRecordActivity;

                // Any other activity type means the validator was attached to the wrong class, so
                // it fails hard instead of returning errors.
                if (activity == null)
                    throw new InvalidOperationException(string.Format(WorkflowStringResources.InvalidActivityType, obj.GetType(), typeof(DeleteErtsInventoryRecordActivity)));

                var errors = base.ValidateProperties(manager, obj);

                //if Activity is at root, no need to check validations below
                if (activity.Parent != null)
                {
                    // An activity with no parent is the root and is skipped.
                    CheckBusinessObjectSummary(activity, errors);
                }

                return errors;
            }

            [ExceptionAspect]
            [LogAspect]
            private static void CheckBusinessObjectSummary(DeleteErtsInventoryRecordActivity activity, ValidationErrorCollection errors)
            {
                // Only a missing value that also has no binding is an error, because a bound value
                // is supplied at run time.
                if (activity.BusinessObjectSummary == null && activity.GetBinding(BusinessObjectSummaryProperty) == null)
                {
                    string property = activity.GetMemberName(x => x.BusinessObjectSummary);

                    // Error number 5001 is tied to the property name, so the designer can point at
                    // the right property.
                    var error = new ValidationError(string.Format(WorkflowStringResources.PropertyMustBeBoundOrNotNull, property), 5001) { PropertyName = property };
                    errors.Add(error);
                }
            }
        }
    }
}
