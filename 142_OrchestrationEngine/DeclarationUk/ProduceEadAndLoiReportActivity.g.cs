using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Linq.Expressions;
using System.Workflow.Activities;
using System.Workflow.Activities.Rules;
using System.Workflow.ComponentModel;
using System.Workflow.ComponentModel.Compiler;
using System.Workflow.ComponentModel.Serialization;
using System.Workflow.Runtime;
using CYRETIX.Common;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.EdiMessages;
using CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities;
using System.Workflow.ComponentModel.Compiler;
using PostSharp.Extensibility;


#pragma warning disable 169, 414
namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.DeclarationUk
{
    [ActivityValidator(typeof(ProduceEadAndLoiReportActivity.ProduceEadAndLoiReportActivityValidator))]
    public class ProduceEadAndLoiReportActivity : SequenceActivity
    {
        public ProduceEadAndLoiReportActivity()
        {
            InitializeComponent();
        }

        [DebuggerNonUserCode]
        [GeneratedCode("", "")]
        private void InitializeComponent()
        {
            CanModifyActivities = true;
            global::System.Workflow.ComponentModel.ActivityBind activitybind1 = new global::System.Workflow.ComponentModel.ActivityBind();
            global::System.Workflow.ComponentModel.ActivityBind activitybind2 = new global::System.Workflow.ComponentModel.ActivityBind();
            global::System.Workflow.ComponentModel.ActivityBind activitybind3 = new global::System.Workflow.ComponentModel.ActivityBind();
            global::System.Workflow.ComponentModel.ActivityBind activitybind4 = new global::System.Workflow.ComponentModel.ActivityBind();
            global::System.Workflow.ComponentModel.ActivityBind activitybind5 = new global::System.Workflow.ComponentModel.ActivityBind();
            global::System.Workflow.ComponentModel.ActivityBind activitybind6 = new global::System.Workflow.ComponentModel.ActivityBind();
            global::System.Workflow.Activities.Rules.RuleConditionReference ruleconditionreference1 = new global::System.Workflow.Activities.Rules.RuleConditionReference();
            global::System.Workflow.ComponentModel.ActivityBind activitybind7 = new global::System.Workflow.ComponentModel.ActivityBind();
            this.PrintEadReports = new PrintEadReportsActivity();
            this.EadReportRequired = new IfElseBranchActivity();
            this.IsEadReportRequired = new IfElseActivity();
            this.CheckEadReportRequired = new DetermineEadReportToBePrintedActivity();
            
            // 
            // printEadReports
            // 
            activitybind1.Name = "ProduceEadAndLoiReportActivity";
            activitybind1.Path = "Author";
            activitybind2.Name = "ProduceEadAndLoiReportActivity";
            activitybind2.Path = "BadgeCode";
            this.PrintEadReports.Name = "PrintEadReports";
            activitybind3.Name = "ProduceEadAndLoiReportActivity";
            activitybind3.Path = "ObjectToPrint";
            activitybind4.Name = "ProduceEadAndLoiReportActivity";
            activitybind4.Path = "PrintClientName";
            activitybind5.Name = "ProduceEadAndLoiReportActivity";
            activitybind5.Path = "ReferenceNumber";
            this.PrintEadReports.ReportName = "EadReport";
            activitybind6.Name = "ProduceEadAndLoiReportActivity";
            activitybind6.Path = "UserRole";
            this.PrintEadReports.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.DeclarationUk.PrintEadReportsActivity.AuthorProperty, ((global::System.Workflow.ComponentModel.ActivityBind)(activitybind1)));
            this.PrintEadReports.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.DeclarationUk.PrintEadReportsActivity.BadgeCodeProperty, ((global::System.Workflow.ComponentModel.ActivityBind)(activitybind2)));
            this.PrintEadReports.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.DeclarationUk.PrintEadReportsActivity.ObjectToPrintProperty, ((global::System.Workflow.ComponentModel.ActivityBind)(activitybind3)));
            this.PrintEadReports.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.DeclarationUk.PrintEadReportsActivity.PrintClientNameProperty, ((global::System.Workflow.ComponentModel.ActivityBind)(activitybind4)));
            this.PrintEadReports.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.DeclarationUk.PrintEadReportsActivity.ReferenceNumberProperty, ((global::System.Workflow.ComponentModel.ActivityBind)(activitybind5)));
            this.PrintEadReports.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.DeclarationUk.PrintEadReportsActivity.UserRoleProperty, ((global::System.Workflow.ComponentModel.ActivityBind)(activitybind6)));
            // 
            // eadReportRequired
            // 
            this.EadReportRequired.Activities.Add(this.PrintEadReports);
            ruleconditionreference1.ConditionName = "EadIsRequired";
            this.EadReportRequired.Condition = ruleconditionreference1;
            this.EadReportRequired.Name = "EadReportRequired";
            // 
            // isEadReportRequired
            // 
            this.IsEadReportRequired.Activities.Add(this.EadReportRequired);
            this.IsEadReportRequired.Name = "IsEadReportRequired";
            // 
            // checkEadReportRequired
            // 
            activitybind7.Name = "ProduceEadAndLoiReportActivity";
            activitybind7.Path = "DeclarationBusinessObjectSummary";
            this.CheckEadReportRequired.Name = "CheckEadReportRequired";
            this.CheckEadReportRequired.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.DeclarationUk.DetermineEadReportToBePrintedActivity.DeclarationSummaryProperty, ((global::System.Workflow.ComponentModel.ActivityBind)(activitybind7)));
            // 
            // ProduceEadAndLoiReportActivity
            // 
            this.Activities.Add(this.CheckEadReportRequired);
            this.Activities.Add(this.IsEadReportRequired);
            this.Name = "ProduceEadAndLoiReportActivity";
            this.CanModifyActivities = false;
            
        }
        
        public static DependencyProperty DeclarationBusinessObjectSummaryProperty = DependencyProperty.Register(CYRETIX.Common.Utilities.GetMemberName<ProduceEadAndLoiReportActivity>(x => x.DeclarationBusinessObjectSummary), typeof(CYRETIX.Sequoia.BusinessObjectModel.BusinessObjectSummary), typeof(ProduceEadAndLoiReportActivity));
        
        [Description("DeclarationBusinessObjectSummary")]
        [Category("Misc")]
        [Browsable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public CYRETIX.Sequoia.BusinessObjectModel.BusinessObjectSummary DeclarationBusinessObjectSummary
        {
            get
            {
                return ((CYRETIX.Sequoia.BusinessObjectModel.BusinessObjectSummary)(base.GetValue(ProduceEadAndLoiReportActivity.DeclarationBusinessObjectSummaryProperty)));
            }
            set
            {
                base.SetValue(ProduceEadAndLoiReportActivity.DeclarationBusinessObjectSummaryProperty, value);
            }
        }
        
        private PrintEadReportsActivity PrintEadReports;
        
        private DetermineEadReportToBePrintedActivity CheckEadReportRequired;
        
        private IfElseBranchActivity EadReportRequired;
        
        private IfElseActivity IsEadReportRequired;
        
        public static readonly DependencyProperty ObjectToPrintProperty = DependencyProperty.Register(CYRETIX.Common.Utilities.GetMemberName<ProduceEadAndLoiReportActivity>(x => x.ObjectToPrint), typeof(object), typeof(ProduceEadAndLoiReportActivity));
        
        [Description("ObjectToPrint")]
        [Category("Misc")]
        [Browsable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public object ObjectToPrint
        {
            get
            {
                return ((object)(base.GetValue(ProduceEadAndLoiReportActivity.ObjectToPrintProperty)));
            }
            set
            {
                base.SetValue(ProduceEadAndLoiReportActivity.ObjectToPrintProperty, value);
            }
        }
        
        public static readonly DependencyProperty UserRoleProperty = DependencyProperty.Register(CYRETIX.Common.Utilities.GetMemberName<ProduceEadAndLoiReportActivity>(x => x.UserRole), typeof(string), typeof(ProduceEadAndLoiReportActivity));
        
        [Description("UserRole")]
        [Category("Misc")]
        [Browsable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public string UserRole
        {
            get
            {
                return ((string)(base.GetValue(ProduceEadAndLoiReportActivity.UserRoleProperty)));
            }
            set
            {
                base.SetValue(ProduceEadAndLoiReportActivity.UserRoleProperty, value);
            }
        }
        
        public static readonly DependencyProperty ReferenceNumberProperty = DependencyProperty.Register(CYRETIX.Common.Utilities.GetMemberName<ProduceEadAndLoiReportActivity>(x => x.ReferenceNumber), typeof(string), typeof(ProduceEadAndLoiReportActivity));
        
        [Description("ReferenceNumber")]
        [Category("Misc")]
        [Browsable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public string ReferenceNumber
        {
            get
            {
                return ((string)(base.GetValue(ProduceEadAndLoiReportActivity.ReferenceNumberProperty)));
            }
            set
            {
                base.SetValue(ProduceEadAndLoiReportActivity.ReferenceNumberProperty, value);
            }
        }
        
        public static readonly DependencyProperty AuthorProperty = DependencyProperty.Register(CYRETIX.Common.Utilities.GetMemberName<ProduceEadAndLoiReportActivity>(x => x.Author), typeof(string), typeof(ProduceEadAndLoiReportActivity));
        
        [Description("Author")]
        [Category("Misc")]
        [Browsable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public string Author
        {
            get
            {
                return ((string)(base.GetValue(ProduceEadAndLoiReportActivity.AuthorProperty)));
            }
            set
            {
                base.SetValue(ProduceEadAndLoiReportActivity.AuthorProperty, value);
            }
        }
        
        public static readonly DependencyProperty PrintClientNameProperty = DependencyProperty.Register(CYRETIX.Common.Utilities.GetMemberName<ProduceEadAndLoiReportActivity>(x => x.PrintClientName), typeof(string), typeof(ProduceEadAndLoiReportActivity));
        
        [Description("PrintClientName")]
        [Category("Misc")]
        [Browsable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public string PrintClientName
        {
            get
            {
                return ((string)(base.GetValue(ProduceEadAndLoiReportActivity.PrintClientNameProperty)));
            }
            set
            {
                base.SetValue(ProduceEadAndLoiReportActivity.PrintClientNameProperty, value);
            }
        }
        
        public static readonly DependencyProperty BadgeCodeProperty = DependencyProperty.Register(CYRETIX.Common.Utilities.GetMemberName<ProduceEadAndLoiReportActivity>(x => x.BadgeCode), typeof(string), typeof(ProduceEadAndLoiReportActivity));
        
        [Description("BadgeCode")]
        [Category("Misc")]
        [Browsable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public string BadgeCode
        {
            get
            {
                return ((string)(base.GetValue(ProduceEadAndLoiReportActivity.BadgeCodeProperty)));
            }
            set
            {
                base.SetValue(ProduceEadAndLoiReportActivity.BadgeCodeProperty, value);
            }
        }
        
        private class ProduceEadAndLoiReportActivityValidator : ActivityValidator
        {
            public override ValidationErrorCollection ValidateProperties(ValidationManager manager, Object obj)
            {
                var activity = obj as ProduceEadAndLoiReportActivity;
                if (activity == null)
                    throw new InvalidOperationException(String.Format(CYRETIX.Sequoia.Common.Resources.WorkflowStringResources.InvalidActivityType, obj.GetType(), typeof(ProduceEadAndLoiReportActivity)));
		
	            var errors = base.ValidateProperties(manager, obj);

	            if (activity.Parent != null)
	            {
	                CheckDeclarationBusinessObjectSummary(activity, errors);
	                CheckObjectToPrint(activity, errors);
	                CheckUserRole(activity, errors);
	                CheckAuthor(activity, errors);
	            }
		
	            return errors;
            }

            private static void CheckDeclarationBusinessObjectSummary(ProduceEadAndLoiReportActivity activity, ValidationErrorCollection errors)
            {
                if (activity.DeclarationBusinessObjectSummary == null && activity.GetBinding(ProduceEadAndLoiReportActivity.DeclarationBusinessObjectSummaryProperty) == null)
                {
                    var propertyName = activity.GetMemberName(x => x.DeclarationBusinessObjectSummary);
                    var error = new ValidationError(String.Format(CYRETIX.Sequoia.Common.Resources.WorkflowStringResources.PropertyMustBeBoundOrNotNull, propertyName), 5001, false, propertyName);
                    errors.Add(error);
                }
            }
            
            private static void CheckObjectToPrint(ProduceEadAndLoiReportActivity activity, ValidationErrorCollection errors)
            {
                if (activity.ObjectToPrint == null && activity.GetBinding(ProduceEadAndLoiReportActivity.ObjectToPrintProperty) == null)
                {
                    var propertyName = activity.GetMemberName(x => x.ObjectToPrint);
                    var error = new ValidationError(String.Format(CYRETIX.Sequoia.Common.Resources.WorkflowStringResources.PropertyMustBeBoundOrNotNull, propertyName), 5001, false, propertyName);
                    errors.Add(error);
                }
            }
            
            private static void CheckUserRole(ProduceEadAndLoiReportActivity activity, ValidationErrorCollection errors)
            {
                if (activity.UserRole == null && activity.GetBinding(ProduceEadAndLoiReportActivity.UserRoleProperty) == null)
                {
                    var propertyName = activity.GetMemberName(x => x.UserRole);
                    var error = new ValidationError(String.Format(CYRETIX.Sequoia.Common.Resources.WorkflowStringResources.PropertyMustBeBoundOrNotNull, propertyName), 5001, false, propertyName);
                    errors.Add(error);
                }
            }
            
            private static void CheckAuthor(ProduceEadAndLoiReportActivity activity, ValidationErrorCollection errors)
            {
                if (activity.Author == null && activity.GetBinding(ProduceEadAndLoiReportActivity.AuthorProperty) == null)
                {
                    var propertyName = activity.GetMemberName(x => x.Author);
                    var error = new ValidationError(String.Format(CYRETIX.Sequoia.Common.Resources.WorkflowStringResources.PropertyMustBeBoundOrNotNull, propertyName), 5001, false, propertyName);
                    errors.Add(error);
                }
            }
        }
    }
}
#pragma warning restore 169, 414
