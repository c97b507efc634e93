using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Linq.Expressions;
using System.Workflow.Activities;
using System.Workflow.ComponentModel;
using System.Workflow.ComponentModel.Compiler;
using CYRETIX.Common;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Common.Resources;
namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Ncts
{[ActivityValidator(typeof(PrintNctsTadAndLoiReportsActivity.PrintNctsTadAndLoiReportsActivityValidator))]
    public class PrintNctsTadAndLoiReportsActivity : SequenceActivity
    {
private CheckReturnCopyRequiredActivity CheckReturnCopyRequired;
private Printing.PrintReportActivity PrintReturnCopyTadReport;
private IfElseBranchActivity PrintReportCopyTadAndLoi;
private IfElseActivity IsReturnCopyRequired;
private Printing.PrintReportActivity PrintTadReport;
private class PrintNctsTadAndLoiReportsActivityValidator : ActivityValidator
{
 public override ValidationErrorCollection ValidateProperties(ValidationManager manager, object obj)
{
 PrintNctsTadAndLoiReportsActivity activity = obj as PrintNctsTadAndLoiReportsActivity;
 if (activity == null)
{
 throw new InvalidOperationException(string.Format(WorkflowStringResources.InvalidActivityType, obj.GetType(), typeof(PrintNctsTadAndLoiReportsActivity)));
}
 ValidationErrorCollection errors = base.ValidateProperties(manager, obj);
if (activity.Parent != null)
{
 CheckDeclarationBusinessObjectSummary(activity, errors);
 CheckObjectToPrint(activity, errors);
 CheckAuthor(activity, errors);
 CheckReportName(activity, errors);
 CheckLoiReportName(activity, errors);
 CheckUserRole(activity, errors);
}
 return errors;
}
 private static void CheckDeclarationBusinessObjectSummary(PrintNctsTadAndLoiReportsActivity activity, ValidationErrorCollection errors)
{
if (((object)activity.NctsDeclarationBusinessObjectSummary == null) && (activity.GetBinding(PrintNctsTadAndLoiReportsActivity.NctsDeclarationBusinessObjectSummaryProperty) == null))
{
 string propename = activity.GetMemberName( x => x.NctsDeclarationBusinessObjectSummary);
 ValidationError error = new ValidationError(string.Format(WorkflowStringResources.PropertyMustBeBoundOrNotNull, propename), 5001) { PropertyName = propename };
 errors.Add(error);
}
}
 private static void CheckObjectToPrint(PrintNctsTadAndLoiReportsActivity activity, ValidationErrorCollection errors)
{
if ((activity.ObjectToPrint == null) && (activity.GetBinding(PrintNctsTadAndLoiReportsActivity.ObjectToPrintProperty) == null))
{
 string propename = activity.GetMemberName( x => x.ObjectToPrint);
 ValidationError error = new ValidationError(string.Format(WorkflowStringResources.PropertyMustBeBoundOrNotNull, propename), 5001) { PropertyName = propename };
 errors.Add(error);
}
}
 private static void CheckReportName(PrintNctsTadAndLoiReportsActivity activity, ValidationErrorCollection errors)
{
if ((activity.ReportName == null) && (activity.GetBinding(PrintNctsTadAndLoiReportsActivity.ReportNameProperty) == null))
{
 string propename = activity.GetMemberName( x => x.ReportName);
 ValidationError error = new ValidationError(string.Format(WorkflowStringResources.PropertyMustBeBoundOrNotNull, propename), 5001) { PropertyName = propename };
 errors.Add(error);
}
}
 private static void CheckLoiReportName(PrintNctsTadAndLoiReportsActivity activity, ValidationErrorCollection errors)
{
if ((activity.LoiReportName == null) && (activity.GetBinding(PrintNctsTadAndLoiReportsActivity.LoiReportNameProperty) == null))
{
 string propename = activity.GetMemberName( x => x.LoiReportName);
 ValidationError error = new ValidationError(string.Format(WorkflowStringResources.PropertyMustBeBoundOrNotNull, propename), 5001) { PropertyName = propename };
 errors.Add(error);
}
}
 private static void CheckUserRole(PrintNctsTadAndLoiReportsActivity activity, ValidationErrorCollection errors)
{
if ((activity.UserRole == null) && (activity.GetBinding(PrintNctsTadAndLoiReportsActivity.UserRoleProperty) == null))
{
 string propename = activity.GetMemberName( x => x.UserRole);
 ValidationError error = new ValidationError(string.Format(WorkflowStringResources.PropertyMustBeBoundOrNotNull, propename), 5001) { PropertyName = propename };
 errors.Add(error);
}
}
 private static void CheckAuthor(PrintNctsTadAndLoiReportsActivity activity, ValidationErrorCollection errors)
{
if ((activity.Author == null) && (activity.GetBinding(PrintNctsTadAndLoiReportsActivity.AuthorProperty) == null))
{
 string propename = activity.GetMemberName( x => x.Author);
 ValidationError error = new ValidationError(string.Format(WorkflowStringResources.PropertyMustBeBoundOrNotNull, propename), 5001) { PropertyName = propename };
 errors.Add(error);
}
}
}

public BusinessObjectSummary NctsDeclarationBusinessObjectSummary
    {
        get
        {
            return ((BusinessObjectSummary)(this.GetValue(NctsDeclarationBusinessObjectSummaryProperty)));
        }
        set
        {
            this.SetValue(NctsDeclarationBusinessObjectSummaryProperty, value);
        }
    }

public static readonly DependencyProperty NctsDeclarationBusinessObjectSummaryProperty = DependencyProperty.Register(Utilities.GetMemberName<PrintNctsTadAndLoiReportsActivity>(x => x.NctsDeclarationBusinessObjectSummary), typeof(BusinessObjectSummary), typeof(PrintNctsTadAndLoiReportsActivity));


    public object ObjectToPrint
    {
        get
        {
            return this.GetValue(ObjectToPrintProperty);
        }
        set
        {
            this.SetValue(ObjectToPrintProperty, value);
        }
    }

public static readonly DependencyProperty ObjectToPrintProperty = DependencyProperty.Register(Utilities.GetMemberName<PrintNctsTadAndLoiReportsActivity>(x => x.ObjectToPrint), typeof(object), typeof(PrintNctsTadAndLoiReportsActivity));


    public string ReportName
    {
        get
        {
            return ((string)(this.GetValue(ReportNameProperty)));
        }
        set
        {
            this.SetValue(ReportNameProperty, value);
        }
    }

public static readonly DependencyProperty ReportNameProperty = DependencyProperty.Register(Utilities.GetMemberName<PrintNctsTadAndLoiReportsActivity>(x => x.ReportName), typeof(string), typeof(PrintNctsTadAndLoiReportsActivity));


    public string UserRole
    {
        get
        {
            return ((string)(this.GetValue(UserRoleProperty)));
        }
        set
        {
            this.SetValue(UserRoleProperty, value);
        }
    }

public static readonly DependencyProperty UserRoleProperty = DependencyProperty.Register(Utilities.GetMemberName<PrintNctsTadAndLoiReportsActivity>(x => x.UserRole), typeof(string), typeof(PrintNctsTadAndLoiReportsActivity));


    public string ReferenceNumber
    {
        get
        {
            return ((string)(this.GetValue(ReferenceNumberProperty)));
        }
        set
        {
            this.SetValue(ReferenceNumberProperty, value);
        }
    }

public static readonly DependencyProperty ReferenceNumberProperty = DependencyProperty.Register(Utilities.GetMemberName<PrintNctsTadAndLoiReportsActivity>(x => x.ReferenceNumber), typeof(string), typeof(PrintNctsTadAndLoiReportsActivity));


    public string Author
    {
        get
        {
            return ((string)(this.GetValue(AuthorProperty)));
        }
        set
        {
            this.SetValue(AuthorProperty, value);
        }
    }

public static readonly DependencyProperty AuthorProperty = DependencyProperty.Register(Utilities.GetMemberName<PrintNctsTadAndLoiReportsActivity>(x => x.Author), typeof(string), typeof(PrintNctsTadAndLoiReportsActivity));


    public string PrintClientName
    {
        get
        {
            return ((string)(this.GetValue(PrintClientNameProperty)));
        }
        set
        {
            this.SetValue(PrintClientNameProperty, value);
        }
    }

public static readonly DependencyProperty PrintClientNameProperty = DependencyProperty.Register(Utilities.GetMemberName<PrintNctsTadAndLoiReportsActivity>(x => x.PrintClientName), typeof(string), typeof(PrintNctsTadAndLoiReportsActivity));


    public string LoiReportName
    {
        get
        {
            return ((string)(this.GetValue(LoiReportNameProperty)));
        }
        set
        {
            this.SetValue(LoiReportNameProperty, value);
        }
    }

public static readonly DependencyProperty LoiReportNameProperty = DependencyProperty.Register(Utilities.GetMemberName<PrintNctsTadAndLoiReportsActivity>(x => x.LoiReportName), typeof(string), typeof(PrintNctsTadAndLoiReportsActivity));


    public string BadgeCode
    {
        get
        {
            return ((string)(this.GetValue(BadgeCodeProperty)));
        }
        set
        {
            this.SetValue(BadgeCodeProperty, value);
        }
    }

public static readonly DependencyProperty BadgeCodeProperty = DependencyProperty.Register(Utilities.GetMemberName<PrintNctsTadAndLoiReportsActivity>(x => x.BadgeCode), typeof(string), typeof(PrintNctsTadAndLoiReportsActivity));

public PrintNctsTadAndLoiReportsActivity()
{
 this.InitializeComponent();
}

private void CheckReturnCopy(object sender, ConditionalEventArgs e)
{
    {
e.Result = this.CheckReturnCopyRequired.PrintReturnCopy;
}
}

[DebuggerNonUserCode]
[GeneratedCode("", "")]
private void InitializeComponent()
{
    this.CanModifyActivities = true;
 ActivityBind bind1 = new ActivityBind();
 ActivityBind bind2 = new ActivityBind();
 ActivityBind bind3 = new ActivityBind();
 ActivityBind bind4 = new ActivityBind();
 ActivityBind bind5 = new ActivityBind();
 ActivityBind bind6 = new ActivityBind();
 CodeCondition codecondition1 = new CodeCondition();
 ActivityBind bind7 = new ActivityBind();
 ActivityBind bind8 = new ActivityBind();
 ActivityBind bind9 = new ActivityBind();
 ActivityBind bind10 = new ActivityBind();
 ActivityBind bind11 = new ActivityBind();
 ActivityBind bind12 = new ActivityBind();
 ActivityBind bind13 = new ActivityBind();
 this.PrintReturnCopyTadReport = new Printing.PrintReportActivity();
 this.PrintReportCopyTadAndLoi = new IfElseBranchActivity();
 this.IsReturnCopyRequired = new IfElseActivity();
 this.CheckReturnCopyRequired = new CheckReturnCopyRequiredActivity();
 this.PrintTadReport = new Printing.PrintReportActivity();
 // 
 // bind1
 // 
 bind1.Name = "PrintNctsTadAndLoiReportsActivity";
 bind1.Path = "Author";
 //
 // bind2
 //
 bind2.Name = "PrintNctsTadAndLoiReportsActivity";
 bind2.Path = "BadgeCode";
 //
 // bind3
 //
 bind3.Name = "PrintNctsTadAndLoiReportsActivity";
 bind3.Path = "NctsDeclarationBusinessObjectSummary";
 // 
 // PrintReturnCopyTadReport
 // 
 this.PrintReturnCopyTadReport.Name = "PrintReturnCopyTadReport";
 // 
 // bind4
 // 
 bind4.Name = "PrintNctsTadAndLoiReportsActivity";
 bind4.Path = "PrintClientName";
 // 
 // PrintReturnCopyTadReport
 // 
 this.PrintReturnCopyTadReport.ReferenceNumber = "B";
 // 
 // bind5
 // 
 bind5.Name = "PrintNctsTadAndLoiReportsActivity";
 bind5.Path = "ReportName";
 // 
 // bind6
 // 
 bind6.Name = "PrintNctsTadAndLoiReportsActivity";
 bind6.Path = "UserRole";
 // 
 // PrintReturnCopyTadReport
 // 
 this.PrintReturnCopyTadReport.SetBinding(Printing.PrintReportActivity.PrintClientNameProperty, bind4);
 this.PrintReturnCopyTadReport.SetBinding(Printing.PrintReportActivity.AuthorProperty, bind1);
 this.PrintReturnCopyTadReport.SetBinding(Printing.PrintReportActivity.UserRoleProperty, bind6);
 this.PrintReturnCopyTadReport.SetBinding(Printing.PrintReportActivity.ReportNameProperty, bind5);
 this.PrintReturnCopyTadReport.SetBinding(Printing.PrintReportActivity.BadgeCodeProperty, bind2);
 this.PrintReturnCopyTadReport.SetBinding(Printing.PrintReportActivity.ObjectToPrintProperty, bind3);
 //
 // PrintReportCopyTadAndLoi
 //
 this.PrintReportCopyTadAndLoi.Activities.Add(this.PrintReturnCopyTadReport);
 codecondition1.Condition += new EventHandler<ConditionalEventArgs>(this.CheckReturnCopy);
 this.PrintReportCopyTadAndLoi.Condition = codecondition1;
 this.PrintReportCopyTadAndLoi.Name = "PrintReportCopyTadAndLoi";
 // 
 // IsReturnCopyRequired
 //
 this.IsReturnCopyRequired.Activities.Add(this.PrintReportCopyTadAndLoi);
 this.IsReturnCopyRequired.Name = "IsReturnCopyRequired";
 // 
 // bind7
 // 
 bind7.Name = "PrintNctsTadAndLoiReportsActivity";
 bind7.Path = "NctsDeclarationBusinessObjectSummary";
 //
 // CheckReturnCopyRequired
 //
 this.CheckReturnCopyRequired.Name = "CheckReturnCopyRequired";
 this.CheckReturnCopyRequired.SetBinding(CheckReturnCopyRequiredActivity.NctsDeclarationBusinessObjectSummaryProperty, bind7);
 //
 // bind8
 //
 bind8.Name = "PrintNctsTadAndLoiReportsActivity";
 bind8.Path = "Author";
 //
 // bind9
 //
 bind9.Name = "PrintNctsTadAndLoiReportsActivity";
 bind9.Path = "BadgeCode";
 //
 // PrintTadReport
 //
 this.PrintTadReport.Name = "PrintTadReport";
 //
 // bind10
 //
 bind10.Name = "PrintNctsTadAndLoiReportsActivity";
 bind10.Path = "NctsDeclarationBusinessObjectSummary";
 //
 // bind11
 //
 bind11.Name = "PrintNctsTadAndLoiReportsActivity";
 bind11.Path = "PrintClientName";
 // 
 // PrintTadReport
 // 
 this.PrintTadReport.ReferenceNumber = "A";
 // 
 // bind12
 // 
 bind12.Name = "PrintNctsTadAndLoiReportsActivity";
 bind12.Path = "ReportName";
 //
 // bind13
 //
 bind13.Name = "PrintNctsTadAndLoiReportsActivity";
 bind13.Path = "UserRole";
 //
 // PrintTadReport
 //
 this.PrintTadReport.SetBinding(Printing.PrintReportActivity.AuthorProperty, bind8);
 this.PrintTadReport.SetBinding(Printing.PrintReportActivity.BadgeCodeProperty, bind9);
 this.PrintTadReport.SetBinding(Printing.PrintReportActivity.ObjectToPrintProperty, bind10);
 this.PrintTadReport.SetBinding(Printing.PrintReportActivity.PrintClientNameProperty, bind11);
 this.PrintTadReport.SetBinding(Printing.PrintReportActivity.ReportNameProperty, bind12);
 this.PrintTadReport.SetBinding(Printing.PrintReportActivity.UserRoleProperty, bind13);
 //
 // PrintNctsTadAndLoiReportsActivity
 //
 this.Activities.Add(this.PrintTadReport);
 this.Activities.Add(this.CheckReturnCopyRequired);
 this.Activities.Add(this.IsReturnCopyRequired);
 this.Name = "PrintNctsTadAndLoiReportsActivity";
 this.CanModifyActivities = false;
}
}
}
