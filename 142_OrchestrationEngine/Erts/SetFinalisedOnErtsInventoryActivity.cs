/*
 * A Windows Workflow activity that stamps an ERTS inventory record as finalised with the current
 * time, then walks up its chain of parent records. Execute writes the target record through a
 * DataContext update and SaveChanges, then loads the same record as a business object through a
 * persistence manager to read its parent link. A recursive helper reuses that DataContext for each
 * ancestor and finalises an ancestor once all of its children have a finalised value. A nested
 * validator reports an error when the activity has a parent activity and its BusinessObjectSummary
 * is neither set nor bound.
 */
using System;
using System.Diagnostics;
using System.Linq;
using CYRETIX.Common;
using static CYRETIX.Common.Guard;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.BusinessObjectModel.Factory;
using CYRETIX.Sequoia.DirectDataAccess;
using CYRETIX.Sequoia.Common.AopPatterns;
using CYRETIX.Sequoia.Common.Resources;
using FensaFen.Persistence;
using System.Workflow.ComponentModel.Compiler;
using System.Workflow.ComponentModel.Serialization;
using System.Workflow.ComponentModel;
using System.Workflow.ComponentModel.Design;
using System.Workflow.Runtime;
using System.Workflow.Activities;
using System.Workflow.Activities.Rules;

namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Erts {
    [ActivityValidator(typeof (SetFinalisedOnErtsInventoryActivity.SetFinalisedOnErtsInventoryActivityValidator))]
    public class SetFinalisedOnErtsInventoryActivity: Activity {
        #region Properties, fields, constructors

        /// <summary>
        /// Registers the backing store for BusinessObjectSummary under the property's own name, so
        /// workflow bindings can supply the value.
        /// </summary>
        public static DependencyProperty BusinessObjectSummaryProperty = DependencyProperty.Register(Utilities.GetMemberName<SetFinalisedOnErtsInventoryActivity>(x => x.BusinessObjectSummary), typeof (BusinessObjectSummary), typeof (SetFinalisedOnErtsInventoryActivity));
        

        public BusinessObjectSummary BusinessObjectSummary {
            get { return (BusinessObjectSummary)this.GetValue(BusinessObjectSummaryProperty); }
            set { this.SetValue(BusinessObjectSummaryProperty, value); }
        }

        public SetFinalisedOnErtsInventoryActivity() {
            InitializeComponent();
        }

        #endregion

        #region Protected

        protected override ActivityExecutionStatus Execute(ActivityExecutionContext executionContext) {
            // Run-time guard: the validator cannot catch a binding that resolves to null, so a
            // null summary fails here before any write.
            Guard.Check.PropertyNotNull(this.BusinessObjectSummary, Utilities.GetMemberName<SetFinalisedOnErtsInventoryActivity>(x => x.BusinessObjectSummary));

            DataContext dataContext = DirectDataAccessFactory.Create();
            // The target record is updated and saved before the persistence manager loads the
            // object graph.
            dataContext.ErtsInventory(this.BusinessObjectSummary.Id).Finalised(DateTime.Now).Update();
            dataContext.SaveChanges();

            PersistenceManager persistenceManager = new PersistenceManagerFactory().CreatePersistenceManager();

            // The cast assumes the summary refers to an ErtsInventory; a summary for any other
            // type throws an InvalidCastException.
            ErtsInventory ertsInventory = (ErtsInventory)this.BusinessObjectSummary.GetBusinessObject(persistenceManager);

            // set parent records if exist
            if (!ertsInventory.ParentErtsInventory.IsBusinessObjectNull()) {
                SetFinalisedOnParentRecord(dataContext, ertsInventory.ParentErtsInventory);
            }

            return ActivityExecutionStatus.Closed;
        }

        #endregion

        /// <summary>
        /// Example: a parent with 3 children, 2 of them finalised, gives 2 against 3, so the parent
        /// is left unchanged. A parent with no children gives 0 against 0 and is finalised.
        /// </summary>
        private static void SetFinalisedOnParentRecord(DataContext dataContext, ErtsInventory ertsInventory) {
            int children = ertsInventory.ChildErtsInventories.Where(ertsInventoryRecord => ertsInventoryRecord.Finalised.HasValue).Count();

            if ((children) == ertsInventory.ChildErtsInventories.Count) {
                dataContext.ErtsInventory(ertsInventory.ErtsInventoryID).Finalised(DateTime.Now).Update();
                dataContext.SaveChanges();
            }

            // Recursion continues whether or not this parent was finalised, so every ancestor is
            // checked. It stops at the first record whose parent is null.
            if (!ertsInventory.ParentErtsInventory.IsBusinessObjectNull()) {
                SetFinalisedOnParentRecord(dataContext, ertsInventory.ParentErtsInventory);
            }
        }

        #region Generated

        [DebuggerNonUserCode]
        private void InitializeComponent() {
            Name = "SetFinalisedOnErtsInventoryActivity";
        }
        #endregion

        #region Nested type: SetFinalisedOnErtsInventoryActivityValidator
        private class SetFinalisedOnErtsInventoryActivityValidator: ActivityValidator {
            #region Public

            /// <summary>
            /// A wrong object type throws instead of adding a validation error.
            /// </summary>
            public override ValidationErrorCollection ValidateProperties(ValidationManager manager, object obj) {
                SetFinalisedOnErtsInventoryActivity activity = obj as SetFinalisedOnErtsInventoryActivity;

                if (activity == null) {
                    throw new InvalidOperationException(string.Format(WorkflowStringResources.InvalidActivityType, obj.GetType(), typeof (SetFinalisedOnErtsInventoryActivity)));
                }

                ValidationErrorCollection errors = base.ValidateProperties(manager, obj);

                // The property check applies only when the activity has a parent activity, so a
                // standalone instance passes validation.
                if (activity.Parent != null) {
                    CheckBusinessObjectSummary(activity, errors);
                }

                return errors;
            }

            #endregion

            #region Private

            private static void CheckBusinessObjectSummary(SetFinalisedOnErtsInventoryActivity activity, ValidationErrorCollection errors) {
                // A bound property counts as valid even when its current value is null. The error
                // is raised with number 5001 and its warning flag set to false, so it is reported
                // as an error.
                if (activity.BusinessObjectSummary == null && activity.GetBinding(BusinessObjectSummaryProperty) == null) {
                    string propertyName = activity.GetMemberName(x => x.BusinessObjectSummary);
                    ValidationError validationError = new ValidationError(string.Format(WorkflowStringResources.PropertyMustBeBoundOrNotNull, propertyName), 5001, false, propertyName);
                    errors.Add(validationError);
                }
            }

            #endregion
        }
        #endregion
    }
}
