/*
 * Defines a composite workflow activity that prints a report built from a business object. When it
 * runs, its first child turns the bound business object into a summary, and its second child
 * prints that summary. The print step takes its author, reference number, report name, user role
 * and print client from this activity's own dependency properties. The constructor wires this data
 * flow through ActivityBind objects. A nested validator checks at workflow compile time that each
 * required input is either a non-empty string or bound.
 */
using System;
using System.Linq.Expressions;
using System.Workflow.ComponentModel;
using System.Workflow.ComponentModel.Compiler;
using System.Workflow.Activities;
using CYRETIX.Common;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Common.Resources;

namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Printing
{

    /// <summary>
    /// Links the nested validator to this type, so the workflow compiler and designer run it on
    /// every instance placed in a workflow.
    /// </summary>
    [ActivityValidator(typeof(PrintBusinessObjectBasedReportActivity.PrintBusinessObjectBasedReportValidator))]
    public class PrintBusinessObjectBasedReportActivity : SequenceActivity
    {

        /// <summary>
        /// Adds errors for required inputs that have neither a literal value nor a binding. It
        /// leaves the rules of the base validator in place.
        /// </summary>
        private class PrintBusinessObjectBasedReportValidator : ActivityValidator
        {
            [AopPatterns.Aspects.LogAttribute]
            public override ValidationErrorCollection ValidateProperties(ValidationManager manager, object obj)
            {
                // The validator is attached only to this type, so a mismatch here means it was
                // misapplied; it throws rather than returning errors.
                var activity = obj as PrintBusinessObjectBasedReportActivity;
                if (activity == null)
                    throw new InvalidOperationException(string.Format(WorkflowStringResources.InvalidActivityType, obj.GetType(), typeof(PrintBusinessObjectBasedReportActivity)));
                // Base validation runs first, and its collection is reused so that all errors are
                // reported together.
                var errors = base.ValidateProperties(manager, obj);
                // The custom checks apply only when the activity sits inside a parent. The
                // activity's own definition, with no parent, therefore validates without values;
                // each host workflow must supply them.
                if (activity.Parent != null)
                {
                    // The order of these calls sets the order in which errors appear in the
                    // designer.
                    CheckAuthor(activity, errors);
                    CheckBusinessObject(activity, errors);
                    CheckReferenceNumber(activity, errors);
                    CheckReportName(activity, errors);
                    CheckUserRole(activity, errors);
                    CheckPrintClient(activity, errors);
                }
                return errors;
            }

            [AopPatterns.Aspects.LogAttribute]
            private static void CheckPrintClient(PrintBusinessObjectBasedReportActivity activity, ValidationErrorCollection errors)
            {
                // A non-empty literal satisfies the rule, and so does a binding. For example,
                // PrintClient = "" with no binding produces error 5001. The error is not a
                // warning, and it names the property so the designer can point to it.
                if (!string.IsNullOrEmpty(activity.PrintClient)) return;
                if (activity.GetBinding(PrintClientProperty) != null) return;
                var propName = activity.GetMemberName(x => x.PrintClient);
                var error = new ValidationError(string.Format(WorkflowStringResources.PropertyMustBeBoundOrAPopulatedString, propName), 5001, false, propName);
                errors.Add(error);
            }

            [AopPatterns.Aspects.LogAttribute]
            private static void CheckAuthor(PrintBusinessObjectBasedReportActivity activity, ValidationErrorCollection errors)
            {
                if (!string.IsNullOrEmpty(activity.Author)) return;
                if (activity.GetBinding(AuthorProperty) != null) return;
                var propName = activity.GetMemberName(x => x.Author);
                var error = new ValidationError(string.Format(WorkflowStringResources.PropertyMustBeBoundOrAPopulatedString, propName), 5001, false, propName);
                errors.Add(error);
            }

            [AopPatterns.Aspects.LogAttribute]
            private static void CheckBusinessObject(PrintBusinessObjectBasedReportActivity activity, ValidationErrorCollection errors)
            {
                // Unlike the string inputs, BusinessObject can only be satisfied by a binding. A
                // value set directly does not count, so an unbound BusinessObject always yields
                // error 5001.
                if (activity.GetBinding(BusinessObjectProperty) != null) return;
                var propName = activity.GetMemberName(x => x.BusinessObject);
                var error = new ValidationError(string.Format(WorkflowStringResources.PropertyMustBeBound, propName), 5001, false, propName);
                errors.Add(error);
            }

            [AopPatterns.Aspects.LogAttribute]
            private static void CheckReferenceNumber(PrintBusinessObjectBasedReportActivity activity, ValidationErrorCollection errors)
            {
                if (!string.IsNullOrEmpty(activity.ReferenceNumber)) return;
                if (activity.GetBinding(ReferenceNumberProperty) != null) return;
                var propName = activity.GetMemberName(x => x.ReferenceNumber);
                var error = new ValidationError(string.Format(WorkflowStringResources.PropertyMustBeBoundOrAPopulatedString, propName), 5001, false, propName);
                errors.Add(error);
            }

            [AopPatterns.Aspects.LogAttribute]
            private static void CheckReportName(PrintBusinessObjectBasedReportActivity activity, ValidationErrorCollection errors)
            {
                if (!string.IsNullOrEmpty(activity.ReportName)) return;
                if (activity.GetBinding(ReportNameProperty) != null) return;
                var propName = activity.GetMemberName(x => x.ReportName);
                var error = new ValidationError(string.Format(WorkflowStringResources.PropertyMustBeBoundOrAPopulatedString, propName), 5001, false, propName);
                errors.Add(error);
            }

            [AopPatterns.Aspects.LogAttribute]
            private static void CheckUserRole(PrintBusinessObjectBasedReportActivity activity, ValidationErrorCollection errors)
            {
                if (!string.IsNullOrEmpty(activity.UserRole)) return;
                if (activity.GetBinding(UserRoleProperty) != null) return;
                var propName = activity.GetMemberName(x => x.UserRole);
                var error = new ValidationError(string.Format(WorkflowStringResources.PropertyMustBeBoundOrAPopulatedString, propName), 5001, false, propName);
                errors.Add(error);
            }
        }
        /// <summary>
        /// The name is taken from the property expression, so renaming the CLR property keeps the
        /// registered name in step. The string paths used in InitializeComponent do not follow such
        /// a rename.
        /// </summary>
        public static readonly DependencyProperty ReportNameProperty = DependencyProperty.Register(Utilities.GetMemberName<PrintBusinessObjectBasedReportActivity>(x => x.ReportName), typeof(string), typeof(PrintBusinessObjectBasedReportActivity));
        /// <summary>
        /// Marks the property as required for workflow validation. The nested validator adds its
        /// own bound-or-populated rule on top of this.
        /// </summary>
        [ValidationOption(ValidationOption.Required)]
        public string ReportName
        {
            // Each accessor reads or writes the dependency property store rather than a field, so
            // values set through a binding are returned here too.
            [AopPatterns.Aspects.LogAttribute]
            get { return (string)GetValue(ReportNameProperty); }
            [AopPatterns.Aspects.LogAttribute]
            set { SetValue(ReportNameProperty, value); }
        }

        public static readonly DependencyProperty UserRoleProperty = DependencyProperty.Register(Utilities.GetMemberName<PrintBusinessObjectBasedReportActivity>(x => x.UserRole), typeof(string), typeof(PrintBusinessObjectBasedReportActivity));
        [ValidationOption(ValidationOption.Required)]
        public string UserRole
        {
            [AopPatterns.Aspects.LogAttribute]
            get { return (string)GetValue(UserRoleProperty); }
            [AopPatterns.Aspects.LogAttribute]
            set { SetValue(UserRoleProperty, value); }
        }

        public static readonly DependencyProperty ReferenceNumberProperty = DependencyProperty.Register(Utilities.GetMemberName<PrintBusinessObjectBasedReportActivity>(x => x.ReferenceNumber), typeof(string), typeof(PrintBusinessObjectBasedReportActivity));
        [ValidationOption(ValidationOption.Required)]
        public string ReferenceNumber
        {
            [AopPatterns.Aspects.LogAttribute]
            get { return (string)GetValue(ReferenceNumberProperty); }
            [AopPatterns.Aspects.LogAttribute]
            set { SetValue(ReferenceNumberProperty, value); }
        }

        public static readonly DependencyProperty AuthorProperty = DependencyProperty.Register(Utilities.GetMemberName<PrintBusinessObjectBasedReportActivity>(x => x.Author), typeof(string), typeof(PrintBusinessObjectBasedReportActivity));
        [ValidationOption(ValidationOption.Required)]
        public string Author
        {
            [AopPatterns.Aspects.LogAttribute]
            get { return (string)GetValue(AuthorProperty); }
            [AopPatterns.Aspects.LogAttribute]
            set { SetValue(AuthorProperty, value); }
        }

        public static readonly DependencyProperty BusinessObjectProperty = DependencyProperty.Register(Utilities.GetMemberName<PrintBusinessObjectBasedReportActivity>(x => x.BusinessObject), typeof(CYRETIXBusinessObject), typeof(PrintBusinessObjectBasedReportActivity));
        [ValidationOption(ValidationOption.Required)]
        public CYRETIXBusinessObject BusinessObject
        {
            [AopPatterns.Aspects.LogAttribute]
            get { return (CYRETIXBusinessObject)GetValue(BusinessObjectProperty); }
            [AopPatterns.Aspects.LogAttribute]
            set { SetValue(BusinessObjectProperty, value); }
        }

        public static readonly DependencyProperty PrintClientProperty = DependencyProperty.Register(Utilities.GetMemberName<PrintBusinessObjectBasedReportActivity>(x => x.PrintClient), typeof(string), typeof(PrintBusinessObjectBasedReportActivity));
        [ValidationOption(ValidationOption.Required)]
        public string PrintClient
        {
            [AopPatterns.Aspects.LogAttribute]
            get { return (string) GetValue(PrintClientProperty); }
            [AopPatterns.Aspects.LogAttribute]
            set { SetValue(PrintClientProperty, value); }
        }

        /// <summary>
        /// Registered and marked required like the other inputs. Its name comes from the same
        /// expression-based lookup.
        /// </summary>
        public static readonly DependencyProperty BadgeCodeProperty = DependencyProperty.Register(Utilities.GetMemberName<PrintBusinessObjectBasedReportActivity>(x => x.BadgeCode), typeof(string), typeof(PrintBusinessObjectBasedReportActivity));
        [ValidationOption(ValidationOption.Required)]
        public string BadgeCode
        {
            [AopPatterns.Aspects.LogAttribute]
            get { return (string)GetValue(BadgeCodeProperty); }
            [AopPatterns.Aspects.LogAttribute]
            set { SetValue(BadgeCodeProperty, value); }
        }

        /// <summary>
        /// Child steps created once in InitializeComponent and kept for the activity's lifetime.
        /// </summary>
        private PrintReportActivity PrintReport;
        private CreateBusinessObjectSummaryActivity CreateBusinessObjectSummary;

        /// <summary>
        /// Builds the fixed child tree on every construction, so each instance carries its own pair
        /// of children and bindings.
        /// </summary>
        public PrintBusinessObjectBasedReportActivity()
        {
            InitializeComponent();
        }

        /// <summary>
        /// CanModifyActivities is turned on so that children can be added, then turned off again at
        /// the end. The summary step is added before the print step, so its BusinessObjectSummary
        /// output exists when PrintReport reads ObjectToPrint. Most binds resolve by the activity
        /// name "PrintBusinessObjectBasedReportActivity" plus a property path; the name matches
        /// this.Name as set below. The summary bind resolves by the child's name
        /// "CreateBusinessObjectSummary". Changing either name, or any path string, breaks those
        /// binds. The summary output starts as null, and only BusinessObject is forwarded to the
        /// summary step.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode]
        [AopPatterns.Aspects.LogAttribute]
        private void InitializeComponent()
        {
            this.CanModifyActivities = true;
            var authorBind = new ActivityBind();
            var businessObjectSummaryBind = new ActivityBind();
            var printClientNameBind = new ActivityBind();
            var referenceNumberBind = new ActivityBind();
            var reportNameBind = new ActivityBind();
            var userRoleBind = new ActivityBind();
            this.PrintReport = new PrintReportActivity();
            this.CreateBusinessObjectSummary = new CreateBusinessObjectSummaryActivity();
            // 
            // Author
            // 
            authorBind.Name = "PrintBusinessObjectBasedReportActivity";
            authorBind.Path = "Author";
            // 
            // PrintReport
            // 
            this.PrintReport.Name = "PrintReport";
            // 
            // BusinessObjectSummary
            // 
            businessObjectSummaryBind.Name = "CreateBusinessObjectSummary";
            businessObjectSummaryBind.Path = "BusinessObjectSummary";
            // 
            // PrintClient
            // 
            printClientNameBind.Name = "PrintBusinessObjectBasedReportActivity";
            printClientNameBind.Path = "PrintClient";
            // 
            // ReferenceNumber
            // 
            referenceNumberBind.Name = "PrintBusinessObjectBasedReportActivity";
            referenceNumberBind.Path = "ReferenceNumber";
            // 
            // ReportName
            // 
            reportNameBind.Name = "PrintBusinessObjectBasedReportActivity";
            reportNameBind.Path = "ReportName";
            // 
            // UserRole
            // 
            userRoleBind.Name = "PrintBusinessObjectBasedReportActivity";
            userRoleBind.Path = "UserRole";
            // 
            // PrintReport
            // 
            this.PrintReport.SetBinding(PrintReportActivity.ObjectToPrintProperty, ((System.Workflow.ComponentModel.ActivityBind)(businessObjectSummaryBind)));
            this.PrintReport.SetBinding(PrintReportActivity.AuthorProperty, ((System.Workflow.ComponentModel.ActivityBind)(authorBind)));
            this.PrintReport.SetBinding(PrintReportActivity.ReferenceNumberProperty, ((System.Workflow.ComponentModel.ActivityBind)(referenceNumberBind)));
            this.PrintReport.SetBinding(PrintReportActivity.ReportNameProperty, ((System.Workflow.ComponentModel.ActivityBind)(reportNameBind)));
            this.PrintReport.SetBinding(PrintReportActivity.UserRoleProperty, ((System.Workflow.ComponentModel.ActivityBind)(userRoleBind)));
            this.PrintReport.SetBinding(PrintReportActivity.PrintClientNameProperty, ((System.Workflow.ComponentModel.ActivityBind)(printClientNameBind)));
            // 
            // BusinessObject
            // 
            var businessObjectBind = new ActivityBind();
            businessObjectBind.Name = "PrintBusinessObjectBasedReportActivity";
            businessObjectBind.Path = "BusinessObject";
            // 
            // CreateBusinessObjectSummary
            // 
            this.CreateBusinessObjectSummary.BusinessObjectSummary = null;
            this.CreateBusinessObjectSummary.Name = "CreateBusinessObjectSummary";
            this.CreateBusinessObjectSummary.SetBinding(CreateBusinessObjectSummaryActivity.BusinessObjectProperty, ((System.Workflow.ComponentModel.ActivityBind)(businessObjectBind)));
            // 
            // PrintBusinessObjectBasedReportActivity
            // 
            this.Activities.Add(this.CreateBusinessObjectSummary);
            this.Activities.Add(this.PrintReport);
            this.Name = "PrintBusinessObjectBasedReportActivity";
            this.CanModifyActivities = false;
        }

    }
}
