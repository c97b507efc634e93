namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory912.Ukctrl {
    using System;
    using System.Diagnostics;
    using System.Linq.Expressions;
    using System.Workflow.Activities;
    using System.Workflow.ComponentModel;
    using System.Workflow.ComponentModel.Compiler;
    using System.Workflow.ComponentModel.Serialization;
    using System.Workflow.Runtime;

    using CYRETIX.Common;
    using CYRETIX.Sequoia.BusinessObjectModel;
    using CYRETIX.Sequoia.Common.Resources;
    using CYRETIX.Sequoia.EdiMessages;
    using CYRETIX.Sequoia.EdiMessages.CodeLookup;
    using CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Printing;

    using Microsoft.Practices.EnterpriseLibrary.ExceptionHandling;


    [ActivityValidator(typeof(PrintUkCtrlErrorReportActivity.PrintUkCtrlErrorReportActivityValidator))]
    public class PrintUkCtrlErrorReportActivity : SequenceActivity {
        
        /// <summary>
        /// Validator class for the PrintUkctrlErrorReportActivity class
        /// </summary>
        private class PrintUkCtrlErrorReportActivityValidator : ActivityValidator
        {

            /// <summary>
            /// Validates the PrintUkCtrlErrorReportActivityValidator activity 
            /// to make sure properties are bound or non null and other rules.
            /// </summary>
            /// <param name="manager"> The manager. </param>
            /// <param name="obj"> The obj. </param>
            /// <returns> The errors encountered while validating. </returns>
            public override ValidationErrorCollection ValidateProperties(ValidationManager manager, object obj) 
            {
                if (obj is PrintUkCtrlErrorReportActivity == false)
                {
                    throw new InvalidOperationException(
                        String.Format(WorkflowStringResources.InvalidActivityType, obj.GetType(), typeof(PrintUkCtrlErrorReportActivity)));
                }

                PrintUkCtrlErrorReportActivity parentActivity = obj as PrintUkCtrlErrorReportActivity;
                ValidationErrorCollection errors = base.ValidateProperties(manager, obj);

                //Avoid null errors on the child activities
                if (parentActivity.Parent != null) 
                {
                    CheckMessagePropertyPopulated(parentActivity, errors);
                    
                    CheckOriginalOutboundMessage(parentActivity, errors);

                    CheckOriginalSenderCodeType(parentActivity, errors);

                    CheckGatewayName(parentActivity, errors);

                    CheckBusinessObjectSummary(parentActivity, errors);
                }

                return errors;
            }


            private static void CheckMessagePropertyPopulated(PrintUkCtrlErrorReportActivity activity, ValidationErrorCollection errors)
            {
                if (activity.UkCtrlMessage == null && activity.GetBinding(UkCtrlMessageProperty) == null)
                {
                    var memberName = activity.GetMemberName(x => x.UkCtrlMessage);
                    var error = new ValidationError(String.Format(WorkflowStringResources.PropertyMustBeBoundOrNotNull, memberName), 5001, false, memberName);
                    errors.Add(error);
                }
            }

            private static void CheckOriginalOutboundMessage(PrintUkCtrlErrorReportActivity activity, ValidationErrorCollection errors)
            {
                if (activity.OriginalOutboundMessage == null && activity.GetBinding(OriginalOutboundMessageProperty) == null)
                {
                    var memberName = activity.GetMemberName(x => x.OriginalOutboundMessage);
                    var error = new ValidationError(String.Format(WorkflowStringResources.PropertyMustBeBoundOrNotNull, memberName), 5001, false, memberName);
                    errors.Add(error);
                }
            }

            private static void CheckOriginalSenderCodeType(PrintUkCtrlErrorReportActivity activity, ValidationErrorCollection errors)
            {
                if (activity.OriginalSenderCodeType == 0 && activity.GetBinding(OriginalSenderCodeTypeProperty) == null)
                {
                    var memberName = activity.GetMemberName(x => x.OriginalSenderCodeType);
                    var error = new ValidationError(String.Format(WorkflowStringResources.PropertyMustBeBoundOrNotNull, memberName), 5001, false, memberName);
                    errors.Add(error);
                }
            }

            private static void CheckGatewayName(PrintUkCtrlErrorReportActivity activity, ValidationErrorCollection errors)
            {
                if (activity.GatewayName == null && activity.GetBinding(GatewayNameProperty) == null)
                {
                    var memberName = activity.GetMemberName(x => x.GatewayName);
                    var error = new ValidationError(String.Format(WorkflowStringResources.PropertyMustBeBoundOrNotNull, memberName), 5001, false, memberName);
                    errors.Add(error);
                }
            }

            private static void CheckBusinessObjectSummary(PrintUkCtrlErrorReportActivity activity, ValidationErrorCollection errors)
            {
                if (activity.BusinessObjectSummary == null && activity.GetBinding(BusinessObjectSummaryProperty) == null)
                {
                    var memberName = activity.GetMemberName(x => x.BusinessObjectSummary);
                    var error = new ValidationError(String.Format(WorkflowStringResources.PropertyMustBeBoundOrNotNull, memberName), 5001, false, memberName);
                    errors.Add(error);
                }
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="PrintUkCtrlErrorReportActivity"/> class.
        /// </summary>
        public PrintUkCtrlErrorReportActivity()
        {
            InitializeComponent();
        }

        public static readonly DependencyProperty UkCtrlMessageProperty =
           DependencyProperty.Register(Utilities.GetMemberName<PrintUkCtrlErrorReportActivity>(activity => activity.UkCtrlMessage), typeof(IEdiMessage), typeof(PrintUkCtrlErrorReportActivity));
        public IEdiMessage UkCtrlMessage
        {
            get
            {
                return (IEdiMessage)GetValue(UkCtrlMessageProperty);
            }
            set
            {
                SetValue(UkCtrlMessageProperty, value);
            }
        }
        
        /// <summary>
        /// The OriginalOutboundMessage dependency
        /// </summary>
        public static readonly DependencyProperty OriginalOutboundMessageProperty = 
            DependencyProperty.Register(Utilities.GetMemberName<PrintUkCtrlErrorReportActivity>(x => x.OriginalOutboundMessage), typeof(IEdiMessage), typeof(PrintUkCtrlErrorReportActivity));

        /// <summary>
        /// Gets or sets the OriginalOutboundMessage
        /// </summary>
        /// <value>The original outbound EDI message.</value>
        public IEdiMessage OriginalOutboundMessage
        {
            get { return (IEdiMessage)GetValue(OriginalOutboundMessageProperty); }
            set { SetValue(OriginalOutboundMessageProperty, value); }
        }

        /// <summary>
        /// The OriginalSenderCodeType dependency
        /// </summary>
        public static readonly DependencyProperty OriginalSenderCodeTypeProperty =
            DependencyProperty.Register(Utilities.GetMemberName<PrintUkCtrlErrorReportActivity>(activity => activity.OriginalSenderCodeType), typeof(CodeType), typeof(PrintUkCtrlErrorReportActivity));

        /// <summary>
        /// the gateway related to the message
        /// </summary>
        public static readonly DependencyProperty GatewayNameProperty =
            DependencyProperty.Register(Utilities.GetMemberName<PrintUkCtrlErrorReportActivity>(x => x.GatewayName), typeof(string), typeof(PrintUkCtrlErrorReportActivity));

        /// <summary>
        /// Gets or sets the gateway name
        /// </summary>
        /// <value>
        /// The gateway name.
        /// </value>
        public string GatewayName
        {
            get { return (string)GetValue(GatewayNameProperty); }
            set { SetValue(GatewayNameProperty, value); }
        }

        /// <summary>
        /// Gets or sets the code type of the original sender.
        /// </summary>
        /// <value>The original sender code type.</value>
        public CodeType OriginalSenderCodeType
        {
            get { return (CodeType)GetValue(OriginalSenderCodeTypeProperty); }
            set { SetValue(OriginalSenderCodeTypeProperty, value); }
        }
    
        /// <summary>
        /// BusinessObjectSummary dependency
        /// </summary>
        public static readonly DependencyProperty BusinessObjectSummaryProperty = 
            DependencyProperty.Register(Utilities.GetMemberName<PrintUkCtrlErrorReportActivity>(x => x.BusinessObjectSummary), typeof(BusinessObjectSummary), typeof(PrintUkCtrlErrorReportActivity));

        /// <summary>
        ///  Gets or sets the BusinessObjectSummary.
        /// </summary>
        /// <value> The business object summary.</value>
        public BusinessObjectSummary BusinessObjectSummary
        {
            get { return (BusinessObjectSummary)GetValue(BusinessObjectSummaryProperty); }
            set { SetValue(BusinessObjectSummaryProperty, value); }
        }

        /// <summary>
        /// The UserId dependency
        /// </summary>
        public static readonly DependencyProperty UserIdProperty =
            DependencyProperty.Register(Utilities.GetMemberName<PrintUkCtrlErrorReportActivity>(x => x.UserId), typeof(Guid), typeof(PrintUkCtrlErrorReportActivity));

        /// <summary>
        ///  Gets or sets the unique identifier of the system user.
        /// </summary>
        /// <value> The user identifier.</value>
        public Guid UserId
        {
            get { return (Guid)GetValue(UserIdProperty); }
            set { SetValue(UserIdProperty, value); }
        }



        [System.Diagnostics.DebuggerNonUserCode]
        [System.CodeDom.Compiler.GeneratedCode("", "")]
        private void InitializeComponent() {
            System.Workflow.ComponentModel.ActivityBind activitybind19 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind20 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind21 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind22 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind23 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind24 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind25 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind26 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind27 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind28 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind29 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind30 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind31 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind32 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind33 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind34 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind35 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.Activities.Rules.RuleConditionReference rulecondition1 = new System.Workflow.Activities.Rules.RuleConditionReference();
            System.Workflow.ComponentModel.ActivityBind activitybind36 = new System.Workflow.ComponentModel.ActivityBind();
            this.CanModifyActivities = true;
            this.PrintUkctrlReport = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Printing.PrintReportActivity();
            this.GetPrintConfigurationFromBusinessObject = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Printing.GetPrintConfigurationFromBusinessObjectActivity();
            this.UpdatePrintObjectJobReference = new UpdatePrintObjectJobReferenceFromEntityActivity();
            this.UpdatePrintObjectFromOriginalMessage = new UpdatePrintObjectFromOriginalMessageActivity();
            this.PopulatePrintObjectFromUkctrlMessage = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Printing.PopulatePrintObjectFromMessageActivity();
            this.PrintReport = new System.Workflow.Activities.IfElseBranchActivity();
            this.ShouldReportBePrinted = new System.Workflow.Activities.IfElseActivity();
            this.CheckPrintUkctrlErrorReport = new CheckPrintUkctrlErrorReportActivity();
            activitybind19.Name = "PopulatePrintObjectFromUkctrlMessage";
            activitybind19.Path = "Author";
            // 
            // PrintUkctrlReport
            // 
            this.PrintUkctrlReport.BadgeCode = null;
            this.PrintUkctrlReport.Name = "PrintUkctrlReport";
            activitybind20.Name = "UpdatePrintObjectJobReference";
            activitybind20.Path = "UpdatedPrintObject";
            activitybind21.Name = "GetPrintConfigurationFromBusinessObject";
            activitybind21.Path = "PrintClientName";
            activitybind22.Name = "PopulatePrintObjectFromUkctrlMessage";
            activitybind22.Path = "ReferenceNumber";
            activitybind23.Name = "PopulatePrintObjectFromUkctrlMessage";
            activitybind23.Path = "ReportName";
            activitybind24.Name = "GetPrintConfigurationFromBusinessObject";
            activitybind24.Path = "UserRole";
            this.PrintUkctrlReport.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Printing.PrintReportActivity.AuthorProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind19)));
            this.PrintUkctrlReport.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Printing.PrintReportActivity.ObjectToPrintProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind20)));
            this.PrintUkctrlReport.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Printing.PrintReportActivity.PrintClientNameProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind21)));
            this.PrintUkctrlReport.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Printing.PrintReportActivity.ReferenceNumberProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind22)));
            this.PrintUkctrlReport.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Printing.PrintReportActivity.ReportNameProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind23)));
            this.PrintUkctrlReport.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Printing.PrintReportActivity.UserRoleProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind24)));
            // 
            // GetPrintConfigurationFromBusinessObject
            // 
            activitybind25.Name = "PrintUkCtrlErrorReportActivity";
            activitybind25.Path = "BusinessObjectSummary";
            this.GetPrintConfigurationFromBusinessObject.Name = "GetPrintConfigurationFromBusinessObject";
            this.GetPrintConfigurationFromBusinessObject.UserId = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.GetPrintConfigurationFromBusinessObject.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Printing.GetPrintConfigurationFromBusinessObjectActivity.BusinessObjectSummaryProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind25)));
            // 
            // UpdatePrintObjectJobReference
            // 
            activitybind26.Name = "PrintUkCtrlErrorReportActivity";
            activitybind26.Path = "BusinessObjectSummary";
            this.UpdatePrintObjectJobReference.Name = "UpdatePrintObjectJobReference";
            activitybind27.Name = "UpdatePrintObjectFromOriginalMessage";
            activitybind27.Path = "UpdatedPrintObject";
            this.UpdatePrintObjectJobReference.SetBinding(UpdatePrintObjectJobReferenceFromEntityActivity.BusinessObjectSummaryProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind26)));
            this.UpdatePrintObjectJobReference.SetBinding(UpdatePrintObjectJobReferenceFromEntityActivity.PrintObjectProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind27)));
            // 
            // UpdatePrintObjectFromOriginalMessage
            // 
            activitybind28.Name = "PrintUkCtrlErrorReportActivity";
            activitybind28.Path = "GatewayName";
            this.UpdatePrintObjectFromOriginalMessage.Name = "UpdatePrintObjectFromOriginalMessage";
            activitybind29.Name = "PrintUkCtrlErrorReportActivity";
            activitybind29.Path = "OriginalOutboundMessage";
            activitybind30.Name = "PrintUkCtrlErrorReportActivity";
            activitybind30.Path = "OriginalSenderCodeType";
            activitybind31.Name = "PopulatePrintObjectFromUkctrlMessage";
            activitybind31.Path = "ObjectToPrint";
            this.UpdatePrintObjectFromOriginalMessage.SetBinding(UpdatePrintObjectFromOriginalMessageActivity.GatewayProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind28)));
            this.UpdatePrintObjectFromOriginalMessage.SetBinding(UpdatePrintObjectFromOriginalMessageActivity.OriginalOutboundMessageProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind29)));
            this.UpdatePrintObjectFromOriginalMessage.SetBinding(UpdatePrintObjectFromOriginalMessageActivity.OriginalSenderCodeTypeProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind30)));
            this.UpdatePrintObjectFromOriginalMessage.SetBinding(UpdatePrintObjectFromOriginalMessageActivity.PrintObjectProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind31)));
            // 
            // PopulatePrintObjectFromUkctrlMessage
            // 
            this.PopulatePrintObjectFromUkctrlMessage.BadgeCode = null;
            activitybind32.Name = "PrintUkCtrlErrorReportActivity";
            activitybind32.Path = "GatewayName";
            this.PopulatePrintObjectFromUkctrlMessage.Name = "PopulatePrintObjectFromUkctrlMessage";
            activitybind33.Name = "PrintUkCtrlErrorReportActivity";
            activitybind33.Path = "UkCtrlMessage";
            activitybind34.Name = "PrintUkCtrlErrorReportActivity";
            activitybind34.Path = "BusinessObjectSummary.Id";
            activitybind35.Name = "PrintUkCtrlErrorReportActivity";
            activitybind35.Path = "UserId";
            this.PopulatePrintObjectFromUkctrlMessage.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Printing.PopulatePrintObjectFromMessageActivity.GatewayNameProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind32)));
            this.PopulatePrintObjectFromUkctrlMessage.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Printing.PopulatePrintObjectFromMessageActivity.ReportMessageProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind33)));
            this.PopulatePrintObjectFromUkctrlMessage.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Printing.PopulatePrintObjectFromMessageActivity.ReportOwnerObjectIdProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind34)));
            this.PopulatePrintObjectFromUkctrlMessage.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Printing.PopulatePrintObjectFromMessageActivity.ReportUserIdProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind35)));
            // 
            // PrintReport
            // 
            this.PrintReport.Activities.Add(this.PopulatePrintObjectFromUkctrlMessage);
            this.PrintReport.Activities.Add(this.UpdatePrintObjectFromOriginalMessage);
            this.PrintReport.Activities.Add(this.UpdatePrintObjectJobReference);
            this.PrintReport.Activities.Add(this.GetPrintConfigurationFromBusinessObject);
            this.PrintReport.Activities.Add(this.PrintUkctrlReport);
            rulecondition1.ConditionName = "ReportShouldBePrinted";
            this.PrintReport.Condition = rulecondition1;
            this.PrintReport.Name = "PrintReport";
            // 
            // ShouldReportBePrinted
            // 
            this.ShouldReportBePrinted.Activities.Add(this.PrintReport);
            this.ShouldReportBePrinted.Name = "ShouldReportBePrinted";
            // 
            // CheckPrintUkctrlErrorReport
            // 
            this.CheckPrintUkctrlErrorReport.Name = "CheckPrintUkctrlErrorReport";
            activitybind36.Name = "PrintUkCtrlErrorReportActivity";
            activitybind36.Path = "UkCtrlMessage";
            this.CheckPrintUkctrlErrorReport.SetBinding(CheckPrintUkctrlErrorReportActivity.UkCtrlMessageProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind36)));
            // 
            // PrintUkCtrlErrorReportActivity
            // 
            this.Activities.Add(this.CheckPrintUkctrlErrorReport);
            this.Activities.Add(this.ShouldReportBePrinted);
            this.Name = "PrintUkCtrlErrorReportActivity";
            this.CanModifyActivities = false;

        }




        private PrintReportActivity PrintUkctrlReport;
        private GetPrintConfigurationFromBusinessObjectActivity GetPrintConfigurationFromBusinessObject;
        private UpdatePrintObjectJobReferenceFromEntityActivity UpdatePrintObjectJobReference;
        private UpdatePrintObjectFromOriginalMessageActivity UpdatePrintObjectFromOriginalMessage;
        private PopulatePrintObjectFromMessageActivity PopulatePrintObjectFromUkctrlMessage;
        private IfElseBranchActivity PrintReport;
        private IfElseActivity ShouldReportBePrinted;
        private CheckPrintUkctrlErrorReportActivity CheckPrintUkctrlErrorReport;
    }
}
