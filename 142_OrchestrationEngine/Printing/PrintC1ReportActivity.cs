/*
 * A sequence workflow activity that, for an agent inventory passing a status check, creates a
 * removal report, reads print settings from it and prints the "C1Report" report.
 * InitializeComponent builds the child tree: an outer if/else whose single branch is guarded by
 * CheckStatus1AndCustomsClearance and runs CreateRemovalReport,
 * GetPrintConfigurationFromRemovalReport and a nested if/else in that order. CreateRemovalReport
 * reads AgentInventorySummary from this activity. The configuration step and the printer both read
 * the RemovalReportSummary it produces, and the printer also takes ReferenceNumber and Author from
 * here. A nested validator checks at design time that the inputs are set or bound.
 */
using System;
using CYRETIX.Common;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Common.Resources;
using FensaFen.Persistence;
using System.Workflow.Activities;
using System.Workflow.ComponentModel;
using System.Workflow.ComponentModel.Compiler;
using System.Workflow.ComponentModel.Serialization;

namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Printing
{
    [ActivityValidator(typeof(PrintC1ReportActivityValidator))]
    public partial class PrintC1ReportActivity : SequenceActivity
    {
        /// <summary>
        /// Registered under the name Utilities.GetMemberName returns for the property lambda. The
        /// designer binds CreateRemovalReport to the path "AgentInventorySummary", so the
        /// registered name must equal that path for the binding to resolve.
        /// </summary>
        public static readonly DependencyProperty AgentInventorySummaryProperty = DependencyProperty.Register(CYRETIX.Common.Utilities.GetMemberName<PrintC1ReportActivity>(x => x.AgentInventorySummary), typeof(BusinessObjectSummary), typeof(PrintC1ReportActivity));
        public BusinessObjectSummary AgentInventorySummary
        {
            get { return (BusinessObjectSummary)GetValue(AgentInventorySummaryProperty); }
            set { SetValue(AgentInventorySummaryProperty, value); }
        }

        public static readonly DependencyProperty UserRoleProperty = DependencyProperty.Register(CYRETIX.Common.Utilities.GetMemberName<PrintC1ReportActivity>(x => x.UserRole), typeof(String), typeof(PrintC1ReportActivity));
        public String UserRole
        {
            get { return (String)GetValue(UserRoleProperty); }
            set { SetValue(UserRoleProperty, value); }
        }

        public static readonly DependencyProperty ReferenceNumberProperty = DependencyProperty.Register(CYRETIX.Common.Utilities.GetMemberName<PrintC1ReportActivity>(x => x.ReferenceNumber), typeof(String), typeof(PrintC1ReportActivity));
        public String ReferenceNumber
        {
            get { return (String)GetValue(ReferenceNumberProperty); }
            set { SetValue(ReferenceNumberProperty, value); }
        }

        public static readonly DependencyProperty AuthorProperty = DependencyProperty.Register(CYRETIX.Common.Utilities.GetMemberName<PrintC1ReportActivity>(x => x.Author), typeof(String), typeof(PrintC1ReportActivity));
        public String Author
        {
            get { return (String)GetValue(AuthorProperty); }
            set { SetValue(AuthorProperty, value); }
        }

        /// <summary>
        /// Not bound to any child in InitializeComponent, but the validator still requires it to be
        /// set or bound like the other inputs.
        /// </summary>
        public static readonly DependencyProperty PrintClientProperty = DependencyProperty.Register(CYRETIX.Common.Utilities.GetMemberName<PrintC1ReportActivity>(x => x.PrintClient), typeof(String), typeof(PrintC1ReportActivity));
        public String PrintClient
        {
            get { return (String)GetValue(PrintClientProperty); }
            set { SetValue(PrintClientProperty, value); }
        }

        /// <summary>
        /// InitializeComponent wires the children and their bindings while CanModifyActivities is
        /// true, then sets it back to false.
        /// </summary>
        public PrintC1ReportActivity()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Handler for the outer branch condition. A false result skips the whole branch, so no
        /// removal report is created and nothing is printed. A null summary returns false before
        /// any persistence work is done.
        /// </summary>
        private void CheckStatus1AndCustomsClearance(object sender, ConditionalEventArgs e)
        {
            if (AgentInventorySummary == null)
            {
                e.Result = false;
                return;
            }
            // A fresh persistence manager is made on each evaluation to load the inventory. The
            // "as" cast gives null for another type. IsBusinessObjectNull is tested first so the
            // && short-circuit stops the helpers from dereferencing a missing object.
            var persistenceManager = new BusinessObjectModel.Factory.PersistenceManagerFactory().CreatePersistenceManager();
            var agentInventory = AgentInventorySummary.GetBusinessObject(persistenceManager) as AgentInventory;
            e.Result = !BusinessObjectFunctions.IsBusinessObjectNull(agentInventory) && 
                IsStatus1Set(agentInventory) && IsCustomsStatusCwOrCt(agentInventory);
        }

        /// <summary>
        /// True only when PiecesExpected has a value equal to PiecesRecieved. For example, 5
        /// expected and 5 received gives true, 5 expected and 3 received gives false, and no
        /// expected value gives false.
        /// </summary>
        private static bool IsStatus1Set(AgentInventory agentInventory)
        {
            var result = agentInventory.PiecesExpected.HasValue &&
                agentInventory.PiecesExpected.Value == agentInventory.PiecesRecieved;
            return result;
        }

        /// <summary>
        /// IsNullEntity is checked first, so Code is never read from a null entity. The comparison
        /// is exact and case-sensitive: "CW" or "CT" passes, while "cw" fails.
        /// </summary>
        private static bool IsCustomsStatusCwOrCt(AgentInventory agentInventory)
        {
            var result = !agentInventory.CustomsStatus.IsNullEntity && (agentInventory.CustomsStatus.Code == "CW" || 
                agentInventory.CustomsStatus.Code == "CT");
            return result;
        }

        /// <summary>
        /// Each Check method follows the same rule: it adds an error only when the property value
        /// is null and no binding exists, so either one satisfies it. Number 5001 with isWarning
        /// false makes this an error, not a warning.
        /// </summary>
        private static void CheckAgentInventorySummary(PrintC1ReportActivity activity, 
            ValidationErrorCollection errors)
        {
            if (activity.AgentInventorySummary == null && activity.GetBinding(AgentInventorySummaryProperty) == null)
            {
                var memberName = activity.GetMemberName(x => x.AgentInventorySummary);
                var error = new ValidationError(String.Format(WorkflowStringResources.PropertyMustBeBoundOrNotNull, 
                    memberName), 5001, false, memberName);
                errors.Add(error);
            }
        }

        private static void CheckUserRole(PrintC1ReportActivity activity, ValidationErrorCollection errors)
        {
            if (activity.UserRole == null && activity.GetBinding(UserRoleProperty) == null)
            {
                var memberName = activity.GetMemberName(x => x.UserRole);
                var error = new ValidationError(String.Format(WorkflowStringResources.PropertyMustBeBoundOrNotNull,
                    memberName), 5001, false, memberName);
                errors.Add(error);
            }
        }

        private static void CheckAuthor(PrintC1ReportActivity activity, ValidationErrorCollection errors)
        {
            if (activity.Author == null && activity.GetBinding(AuthorProperty) == null)
            {
                var memberName = activity.GetMemberName(x => x.Author);
                var error = new ValidationError(String.Format(WorkflowStringResources.PropertyMustBeBoundOrNotNull,
                    memberName), 5001, false, memberName);
                errors.Add(error);
            }
        }

        private static void CheckReferenceNumber(PrintC1ReportActivity activity, ValidationErrorCollection errors)
        {
            if (activity.ReferenceNumber == null && activity.GetBinding(ReferenceNumberProperty) == null)
            {
                var memberName = activity.GetMemberName(x => x.ReferenceNumber);
                var error = new ValidationError(String.Format(WorkflowStringResources.PropertyMustBeBoundOrNotNull,
                    memberName), 5001, false, memberName);
                errors.Add(error);
            }
        }

        private static void CheckPrintClient(PrintC1ReportActivity activity, ValidationErrorCollection errors)
        {
            if (activity.PrintClient == null && activity.GetBinding(PrintClientProperty) == null)
            {
                var memberName = activity.GetMemberName(x => x.PrintClient);
                var error = new ValidationError(String.Format(WorkflowStringResources.PropertyMustBeBoundOrNotNull,
                    memberName), 5001, false, memberName);
                errors.Add(error);
            }
        }

        #region Validator

        /// <summary>
        /// Attached through the ActivityValidator attribute on the class, so the workflow compiler
        /// runs it for every instance.
        /// </summary>
        private class PrintC1ReportActivityValidator : ActivityValidator
        {
            public override ValidationErrorCollection ValidateProperties(ValidationManager manager, object obj)
            {
                var activity = obj as PrintC1ReportActivity;
                if (activity == null)
                    throw new InvalidOperationException(String.Format(WorkflowStringResources.InvalidActivityType,
                        obj.GetType(), typeof(PrintC1ReportActivity)));
                // The base class errors are collected first, and each property check appends to
                // that same collection.
                var errors = base.ValidateProperties(manager, obj);
                // The property checks run only when the activity sits inside a parent workflow. A
                // parentless instance, such as one being designed as its own root, is not flagged.
                if (activity.Parent != null)
                {
                    CheckAgentInventorySummary(activity, errors);
                    CheckUserRole(activity, errors);
                    CheckAuthor(activity, errors);
                    CheckReferenceNumber(activity, errors);
                    CheckPrintClient(activity, errors);
                }
                return errors;
            }
        }

        #endregion
    }
}
