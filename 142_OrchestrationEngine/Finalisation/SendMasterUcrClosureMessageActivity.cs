namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Finalisation
{
    using System;
    using System.Diagnostics;
    using System.ComponentModel;
    using System.Globalization;
    using System.Workflow.Activities;
    using System.Workflow.Activities.Rules;
    using System.Workflow.ComponentModel;
    using System.Workflow.ComponentModel.Compiler;
    using CYRETIX.Common;
    using CYRETIX.Common.Logging;
    using CYRETIX.Sequoia.BusinessObjectModel;
    using CYRETIX.Sequoia.BusinessObjectModel.Factory;
    using CYRETIX.Sequoia.Common;
    using CYRETIX.Sequoia.Common.EnterpriseLibrary;
    using CYRETIX.Sequoia.Common.Resources;
    using CYRETIX.Sequoia.EdiMessages.CodeLookup;
    using CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Printing;
    using CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.DeclarationUk;
    using CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages;
    using CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.UtilityActivities;
    using CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory912.Ukctrl;
    using FensaFen.Persistence;
    using CYRETIX.Sequoia.Client.Service.Contracts;

    /// <summary>
    /// Sends a UCR closure message to the gateway and handles the response
    /// </summary>
    public class SendMasterUcrClosureMessageActivity : SequenceActivity
    {
        [NonSerialized]
        private static readonly ILoggingService Logger = new LoggingService(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        public static readonly DependencyProperty DestinationProcessUriProperty = DependencyProperty.Register(Utilities.GetMemberName<SendMasterUcrClosureMessageActivity>(x => x.DestinationProcessUri), typeof(ProcessUri), typeof(SendMasterUcrClosureMessageActivity));

        public ProcessUri DestinationProcessUri
        {
            get { return (ProcessUri)GetValue(DestinationProcessUriProperty); }
            set { SetValue(DestinationProcessUriProperty, value); }
        }

        public static readonly DependencyProperty EntityProperty = DependencyProperty.Register(Utilities.GetMemberName<SendMasterUcrClosureMessageActivity>(x => x.Entity), typeof(BusinessObjectSummary), typeof(SendMasterUcrClosureMessageActivity));

        public BusinessObjectSummary Entity
        {
            get { return (BusinessObjectSummary)GetValue(EntityProperty); }
            set { SetValue(EntityProperty, value); }
        }

        public static readonly DependencyProperty RequestingClientProperty = DependencyProperty.Register(Utilities.GetMemberName<SendMasterUcrClosureMessageActivity>(x => x.RequestingClient), typeof(string), typeof(SendMasterUcrClosureMessageActivity));

        public string RequestingClient
        {
            get { return (string)GetValue(RequestingClientProperty); }
            set { SetValue(RequestingClientProperty, value); }
        }

        public static readonly DependencyProperty UserIdProperty = DependencyProperty.Register(Utilities.GetMemberName<SendMasterUcrClosureMessageActivity>(x => x.UserId), typeof(Guid), typeof(SendMasterUcrClosureMessageActivity));

        public Guid UserId
        {
            get { return (Guid) GetValue(UserIdProperty); }
            set { SetValue(UserIdProperty, value); }
        }

        public static readonly DependencyProperty SenderBadgeCodeProperty = DependencyProperty.Register(Utilities.GetMemberName<SendMasterUcrClosureMessageActivity>(x => x.SenderBadgeCode), typeof(string), typeof(SendMasterUcrClosureMessageActivity));

        public string SenderBadgeCode
        {
            get { return (string)GetValue(SenderBadgeCodeProperty); }
            set { SetValue(SenderBadgeCodeProperty, value); }
        }

        public BusinessObjectSummary NewMessageLog
        {
            get { return CreateNewMessageAndLog.NewMessageLog; }
        }

        public bool ClosureErrored
        {
            get
            {
                return this.closureErrored;
            }
            set
            {
                this.closureErrored = value;
            }
        }

        public string InitiatingUser
        {
            get
            {
                return this.initiatingUser;
            }
            private set
            {
                this.initiatingUser = value;
            }
        }

        public string ConsignmentReference
        {
            get
            {
                return this.consignmentReference;
            }
            private set
            {
                this.consignmentReference = value;
            }
        }

        public string JobReference
        {
            get
            {
                return this.jobReference;
            }
            private set
            {
                this.jobReference = value;
            }
        }

        public CodeType ContrlCodeType
        {
            get
            {
                return this.contrlCodeType;
            }
            private set
            {
                this.contrlCodeType = value;
            }
        }

        public SendMasterUcrClosureMessageActivity()
        {
            InitializeComponent();
        }

        # region Private methods

        private void NotifyClosureMessageErrored(object sender, EventArgs e)
        {
            ClosureErrored = true;
        }

        private void GetContrlReportDetails(object sender, EventArgs e)
        {
            Logger.DebugFormat("Activity is: {0}", Name);

            try
            {
                PersistenceManager persistenceManager = new PersistenceManagerFactory().CreatePersistenceManager();

                Logger.DebugFormat("Getting user for Id: {0}", UserId);
                User currentUser = persistenceManager.GetEntity<User>(new PrimaryKey(typeof(User), UserId));

                InitiatingUser = string.Format("{0} {1}", SenderBadgeCode, ((BusinessObjectModel.UserDataRow)(currentUser)).UserName);
                JobReference = String.Empty;
                ConsignmentReference = String.Empty;

                CYRETIXBusinessObject businessObject = Entity.GetBusinessObject(persistenceManager);

                if (businessObject is JobHeader)
                    JobReference = ((JobHeaderDataRow)((JobHeader)businessObject)).JobReference;
                else if (businessObject is Shipment)
                    ConsignmentReference = ((ShipmentDataRow)((Shipment)businessObject)).ShipmentReference;
                else if (businessObject is Consolidation)
                    ConsignmentReference = ((ConsolidationDataRow)((Consolidation)businessObject)).ConsolidationReference;
            }
            catch (Exception ex)
            {
                Logger.Error("Exception occured while getting control report details", ex);
                throw;
            }

        }

        private void SetCodeType(object sender, EventArgs e)
        {
            ContrlCodeType = SendMessageToGateway.GatewayName.ToLower(CultureInfo.InvariantCulture) == "ccsuk" ? CodeType.UKCC : CodeType.Chief;
        }         

        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.ReceiveResponseMessageActivity ReceiveResponseMessage;
     
        private PopulateEdiMessageSpecifyingSenderAndRecipientActivity PopulateEdiClosureMessage;     
     
        private CreateNewMessageAndLogActivity CreateNewMessageAndLog;

        private SendMessageToGatewayActivity SendMessageToGateway;

        private SetApplicationReferenceForGatewayActivity SetApplicationReferenceForGateway;

        private CodeActivity SetCodeTypeForContrlMessage;

        private PrintReportActivity PrintContrlReport;

        private PopulatePrintObjectFromControlMessageActivity PopulatePrintObjectFromControlMessage;

        private CodeActivity GetReportDetailsForContrlMessage;

        private LookupBadgeFromPimaActivity LookupBadgeFromPimaForContrlMessage;

        private GetPrintConfigurationFromBusinessObjectActivity GetPrintConfigurationFromBusinessObject;

        private LookupBadgeFromPimaActivity LookupBadgeFromPima;

        private UpdateOutgoingMessageLogWithMessageDetailActivity UpdateOutgoingMessageLogWithMessageDetail;

        private IfElseBranchActivity ResponseIsUkctrlNak;

        private IfElseBranchActivity ResponseIsUkctrlAck;

        private IfElseActivity HandleResponse;

        private IfElseBranchActivity UnexpectedMessageResponse;

        private IfElseBranchActivity ResponseIsContrl;

        private CodeActivity SetClosureMessageErroredOnUnexpectedMessage;

        private CodeActivity SetClosureMessageErroredOnContrl;

        private EnterpriseLibraryLogTextActivity LogUnexpectedMessage;

        private PrintUkCtrlErrorReportActivity PrintUkCtrlErrorReport;

        # endregion

        #region Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode]
        [System.CodeDom.Compiler.GeneratedCode("", "")]
        private void InitializeComponent()
        {
            this.CanModifyActivities = true;
            System.Workflow.ComponentModel.ActivityBind activitybind1 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind2 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind3 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind4 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind5 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind6 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind7 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind8 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind9 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind10 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind11 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind12 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind13 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind14 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind15 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind16 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind17 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind18 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind19 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind20 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind21 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind22 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind23 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind24 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.Activities.Rules.RuleConditionReference ruleconditionreference1 = new System.Workflow.Activities.Rules.RuleConditionReference();
            System.Workflow.Activities.Rules.RuleConditionReference ruleconditionreference2 = new System.Workflow.Activities.Rules.RuleConditionReference();
            System.Workflow.Activities.Rules.RuleConditionReference ruleconditionreference3 = new System.Workflow.Activities.Rules.RuleConditionReference();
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
            System.Workflow.ComponentModel.ActivityBind activitybind36 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind37 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind38 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind39 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind40 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind41 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind42 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind43 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind44 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind45 = new System.Workflow.ComponentModel.ActivityBind();
            this.LogUnexpectedMessage = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.EnterpriseLibraryLogTextActivity();
            this.SetClosureMessageErroredOnUnexpectedMessage = new System.Workflow.Activities.CodeActivity();
            this.PrintContrlReport = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Printing.PrintReportActivity();
            this.PopulatePrintObjectFromControlMessage = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Printing.PopulatePrintObjectFromControlMessageActivity();
            this.GetReportDetailsForContrlMessage = new System.Workflow.Activities.CodeActivity();
            this.LookupBadgeFromPimaForContrlMessage = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.UtilityActivities.LookupBadgeFromPimaActivity();
            this.SetCodeTypeForContrlMessage = new System.Workflow.Activities.CodeActivity();
            this.GetPrintConfigurationFromBusinessObject = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Printing.GetPrintConfigurationFromBusinessObjectActivity();
            this.SetClosureMessageErroredOnContrl = new System.Workflow.Activities.CodeActivity();
            this.PrintUkCtrlErrorReport = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory912.Ukctrl.PrintUkCtrlErrorReportActivity();
            this.UnexpectedMessageResponse = new System.Workflow.Activities.IfElseBranchActivity();
            this.ResponseIsContrl = new System.Workflow.Activities.IfElseBranchActivity();
            this.ResponseIsUkctrlNak = new System.Workflow.Activities.IfElseBranchActivity();
            this.ResponseIsUkctrlAck = new System.Workflow.Activities.IfElseBranchActivity();
            this.HandleResponse = new System.Workflow.Activities.IfElseActivity();
            this.ReceiveResponseMessage = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.ReceiveResponseMessageActivity();
            this.SendMessageToGateway = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.UtilityActivities.SendMessageToGatewayActivity();
            this.LookupBadgeFromPima = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.UtilityActivities.LookupBadgeFromPimaActivity();
            this.UpdateOutgoingMessageLogWithMessageDetail = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.UpdateOutgoingMessageLogWithMessageDetailActivity();
            this.SetApplicationReferenceForGateway = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.DeclarationUk.SetApplicationReferenceForGatewayActivity();
            this.PopulateEdiClosureMessage = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.PopulateEdiMessageSpecifyingSenderAndRecipientActivity();
            this.CreateNewMessageAndLog = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.CreateNewMessageAndLogActivity();
            // 
            // LogUnexpectedMessage
            // 
            this.LogUnexpectedMessage.LogPriority = CYRETIX.Sequoia.Common.EnterpriseLibrary.Priority.Low;
            this.LogUnexpectedMessage.Name = "LogUnexpectedMessage";
            this.LogUnexpectedMessage.TextToLog = "Unexpected Message recieved in response";
            // 
            // SetClosureMessageErroredOnUnexpectedMessage
            // 
            this.SetClosureMessageErroredOnUnexpectedMessage.Name = "SetClosureMessageErroredOnUnexpectedMessage";
            this.SetClosureMessageErroredOnUnexpectedMessage.ExecuteCode += new System.EventHandler(this.NotifyClosureMessageErrored);
            // 
            // PrintContrlReport
            // 
            activitybind1.Name = "SendMasterUcrClosureMessageActivity";
            activitybind1.Path = "InitiatingUser";
            activitybind2.Name = "GetPrintConfigurationFromBusinessObject";
            activitybind2.Path = "Badge";
            this.PrintContrlReport.Name = "PrintContrlReport";
            activitybind3.Name = "PopulatePrintObjectFromControlMessage";
            activitybind3.Path = "ObjectToPrint";
            activitybind4.Name = "GetPrintConfigurationFromBusinessObject";
            activitybind4.Path = "PrintClientName";
            activitybind5.Name = "SendMasterUcrClosureMessageActivity";
            activitybind5.Path = "ConsignmentReference";
            this.PrintContrlReport.ReportName = "ContrlReport";
            activitybind6.Name = "GetPrintConfigurationFromBusinessObject";
            activitybind6.Path = "UserRole";
            this.PrintContrlReport.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Printing.PrintReportActivity.ReferenceNumberProperty, activitybind5);
            this.PrintContrlReport.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Printing.PrintReportActivity.PrintClientNameProperty, activitybind4);
            this.PrintContrlReport.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Printing.PrintReportActivity.UserRoleProperty, activitybind6);
            this.PrintContrlReport.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Printing.PrintReportActivity.BadgeCodeProperty, activitybind2);
            this.PrintContrlReport.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Printing.PrintReportActivity.AuthorProperty, activitybind1);
            this.PrintContrlReport.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Printing.PrintReportActivity.ObjectToPrintProperty, activitybind3);
            // 
            // PopulatePrintObjectFromControlMessage
            // 
            activitybind7.Name = "SendMasterUcrClosureMessageActivity";
            activitybind7.Path = "ConsignmentReference";
            activitybind8.Name = "ReceiveResponseMessage";
            activitybind8.Path = "ReceivedMessage";
            activitybind9.Name = "SendMessageToGateway";
            activitybind9.Path = "GatewayName";
            activitybind10.Name = "SendMasterUcrClosureMessageActivity";
            activitybind10.Path = "JobReference";
            this.PopulatePrintObjectFromControlMessage.Name = "PopulatePrintObjectFromControlMessage";
            activitybind11.Name = "SendMasterUcrClosureMessageActivity";
            activitybind11.Path = "InitiatingUser";
            activitybind12.Name = "LookupBadgeFromPimaForContrlMessage";
            activitybind12.Path = "Badge";
            this.PopulatePrintObjectFromControlMessage.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Printing.PopulatePrintObjectFromControlMessageActivity.GatewayNameProperty, activitybind9);
            this.PopulatePrintObjectFromControlMessage.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Printing.PopulatePrintObjectFromControlMessageActivity.ContrlMessageProperty, activitybind8);
            this.PopulatePrintObjectFromControlMessage.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Printing.PopulatePrintObjectFromControlMessageActivity.SenderProperty, activitybind12);
            this.PopulatePrintObjectFromControlMessage.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Printing.PopulatePrintObjectFromControlMessageActivity.ConsignmentReferenceProperty, activitybind7);
            this.PopulatePrintObjectFromControlMessage.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Printing.PopulatePrintObjectFromControlMessageActivity.RecipientProperty, activitybind11);
            this.PopulatePrintObjectFromControlMessage.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Printing.PopulatePrintObjectFromControlMessageActivity.JobReferenceProperty, activitybind10);
            // 
            // GetReportDetailsForContrlMessage
            // 
            this.GetReportDetailsForContrlMessage.Name = "GetReportDetailsForContrlMessage";
            this.GetReportDetailsForContrlMessage.ExecuteCode += new System.EventHandler(this.GetContrlReportDetails);
            // 
            // LookupBadgeFromPimaForContrlMessage
            // 
            activitybind13.Name = "SendMasterUcrClosureMessageActivity";
            activitybind13.Path = "ContrlCodeType";
            activitybind14.Name = "SendMessageToGateway";
            activitybind14.Path = "GatewayName";
            activitybind15.Name = "ReceiveResponseMessage";
            activitybind15.Path = "ReceivedMessage";
            this.LookupBadgeFromPimaForContrlMessage.Name = "LookupBadgeFromPimaForContrlMessage";
            activitybind16.Name = "ReceiveResponseMessage";
            activitybind16.Path = "ReceivedMessage.SenderAddress";
            this.LookupBadgeFromPimaForContrlMessage.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.UtilityActivities.LookupBadgeFromPimaActivity.GatewayNameProperty, activitybind14);
            this.LookupBadgeFromPimaForContrlMessage.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.UtilityActivities.LookupBadgeFromPimaActivity.MessageProperty, activitybind15);
            this.LookupBadgeFromPimaForContrlMessage.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.UtilityActivities.LookupBadgeFromPimaActivity.PimaAddressProperty, activitybind16);
            this.LookupBadgeFromPimaForContrlMessage.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.UtilityActivities.LookupBadgeFromPimaActivity.CodeTypeProperty, activitybind13);
            // 
            // SetCodeTypeForContrlMessage
            // 
            this.SetCodeTypeForContrlMessage.Name = "SetCodeTypeForContrlMessage";
            this.SetCodeTypeForContrlMessage.ExecuteCode += new System.EventHandler(this.SetCodeType);
            // 
            // GetPrintConfigurationFromBusinessObject
            // 
            activitybind17.Name = "SendMasterUcrClosureMessageActivity";
            activitybind17.Path = "Entity";
            this.GetPrintConfigurationFromBusinessObject.Name = "GetPrintConfigurationFromBusinessObject";
            activitybind18.Name = "SendMasterUcrClosureMessageActivity";
            activitybind18.Path = "UserId";
            this.GetPrintConfigurationFromBusinessObject.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Printing.GetPrintConfigurationFromBusinessObjectActivity.BusinessObjectSummaryProperty, activitybind17);
            this.GetPrintConfigurationFromBusinessObject.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Printing.GetPrintConfigurationFromBusinessObjectActivity.UserIdProperty, activitybind18);
            // 
            // SetClosureMessageErroredOnContrl
            // 
            this.SetClosureMessageErroredOnContrl.Name = "SetClosureMessageErroredOnContrl";
            this.SetClosureMessageErroredOnContrl.ExecuteCode += new System.EventHandler(this.NotifyClosureMessageErrored);
            // 
            // PrintUkCtrlErrorReport
            // 
            activitybind19.Name = "SendMasterUcrClosureMessageActivity";
            activitybind19.Path = "Entity";
            activitybind24.Name = "SendMessageToGateway";
            activitybind24.Path = "GatewayName";
            this.PrintUkCtrlErrorReport.Name = "PrintUkCtrlErrorReport";
            activitybind20.Name = "SendMessageToGateway";
            activitybind20.Path = "MessageToSend";
            activitybind21.Name = "PopulateEdiClosureMessage";
            activitybind21.Path = "SenderCodeType";
            activitybind22.Name = "ReceiveResponseMessage";
            activitybind22.Path = "ReceivedMessage";
            activitybind23.Name = "SendMasterUcrClosureMessageActivity";
            activitybind23.Path = "UserId";
            this.PrintUkCtrlErrorReport.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory912.Ukctrl.PrintUkCtrlErrorReportActivity.GatewayNameProperty, activitybind24);
            this.PrintUkCtrlErrorReport.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory912.Ukctrl.PrintUkCtrlErrorReportActivity.BusinessObjectSummaryProperty, activitybind19);
            this.PrintUkCtrlErrorReport.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory912.Ukctrl.PrintUkCtrlErrorReportActivity.UkCtrlMessageProperty, activitybind22);
            this.PrintUkCtrlErrorReport.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory912.Ukctrl.PrintUkCtrlErrorReportActivity.OriginalSenderCodeTypeProperty, activitybind21);
            this.PrintUkCtrlErrorReport.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory912.Ukctrl.PrintUkCtrlErrorReportActivity.UserIdProperty, activitybind23);
            this.PrintUkCtrlErrorReport.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory912.Ukctrl.PrintUkCtrlErrorReportActivity.OriginalOutboundMessageProperty, activitybind20);
            // 
            // UnexpectedMessageResponse
            // 
            this.UnexpectedMessageResponse.Activities.Add(this.SetClosureMessageErroredOnUnexpectedMessage);
            this.UnexpectedMessageResponse.Activities.Add(this.LogUnexpectedMessage);
            this.UnexpectedMessageResponse.Name = "UnexpectedMessageResponse";
            // 
            // ResponseIsContrl
            // 
            this.ResponseIsContrl.Activities.Add(this.SetClosureMessageErroredOnContrl);
            this.ResponseIsContrl.Activities.Add(this.GetPrintConfigurationFromBusinessObject);
            this.ResponseIsContrl.Activities.Add(this.SetCodeTypeForContrlMessage);
            this.ResponseIsContrl.Activities.Add(this.LookupBadgeFromPimaForContrlMessage);
            this.ResponseIsContrl.Activities.Add(this.GetReportDetailsForContrlMessage);
            this.ResponseIsContrl.Activities.Add(this.PopulatePrintObjectFromControlMessage);
            this.ResponseIsContrl.Activities.Add(this.PrintContrlReport);
            ruleconditionreference1.ConditionName = "IsMessageContrl";
            this.ResponseIsContrl.Condition = ruleconditionreference1;
            this.ResponseIsContrl.Name = "ResponseIsContrl";
            // 
            // ResponseIsUkctrlNak
            // 
            this.ResponseIsUkctrlNak.Activities.Add(this.PrintUkCtrlErrorReport);
            ruleconditionreference2.ConditionName = "IsMessageUkctrlNak";
            this.ResponseIsUkctrlNak.Condition = ruleconditionreference2;
            this.ResponseIsUkctrlNak.Name = "ResponseIsUkctrlNak";
            // 
            // ResponseIsUkctrlAck
            // 
            ruleconditionreference3.ConditionName = "IsMessageUkctrlAck";
            this.ResponseIsUkctrlAck.Condition = ruleconditionreference3;
            this.ResponseIsUkctrlAck.Name = "ResponseIsUkctrlAck";
            // 
            // HandleResponse
            // 
            this.HandleResponse.Activities.Add(this.ResponseIsUkctrlAck);
            this.HandleResponse.Activities.Add(this.ResponseIsUkctrlNak);
            this.HandleResponse.Activities.Add(this.ResponseIsContrl);
            this.HandleResponse.Activities.Add(this.UnexpectedMessageResponse);
            this.HandleResponse.Name = "HandleResponse";
            // 
            // ReceiveResponseMessage
            // 
            activitybind25.Name = "CreateNewMessageAndLog";
            activitybind25.Path = "NewMessageLog";
            this.ReceiveResponseMessage.Name = "ReceiveResponseMessage";
            this.ReceiveResponseMessage.ReceivedMessage = null;
            this.ReceiveResponseMessage.RetreivedMessageLogSummary = null;
            this.ReceiveResponseMessage.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.ReceiveResponseMessageActivity.MessageLogToUpdateProperty, activitybind25);
            // 
            // SendMessageToGateway
            // 
            activitybind26.Name = "UpdateOutgoingMessageLogWithMessageDetail";
            activitybind26.Path = "MessageToSend";
            activitybind27.Name = "SendMasterUcrClosureMessageActivity";
            activitybind27.Path = "DestinationProcessUri.GatewayName";
            activitybind28.Name = "CreateNewMessageAndLog";
            activitybind28.Path = "NewMessageLog";
            activitybind29.Name = "CreateNewMessageAndLog";
            activitybind29.Path = "NewMessage";
            this.SendMessageToGateway.Name = "SendMessageToGateway";
            activitybind30.Name = "LookupBadgeFromPima";
            activitybind30.Path = "Badge";
            this.SendMessageToGateway.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.UtilityActivities.SendMessageToGatewayActivity.GatewayNameProperty, activitybind27);
            this.SendMessageToGateway.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.UtilityActivities.SendMessageToGatewayActivity.MessageLogForMessageProperty, activitybind28);
            this.SendMessageToGateway.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.UtilityActivities.SendMessageToGatewayActivity.SenderBadgeProperty, activitybind30);
            this.SendMessageToGateway.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.UtilityActivities.SendMessageToGatewayActivity.BuiltMessageProperty, activitybind26);
            this.SendMessageToGateway.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.UtilityActivities.SendMessageToGatewayActivity.MessageToSendProperty, activitybind29);
            // 
            // LookupBadgeFromPima
            // 
            this.LookupBadgeFromPima.CodeType = CYRETIX.Sequoia.EdiMessages.CodeLookup.CodeType.Pima;
            activitybind31.Name = "SendMasterUcrClosureMessageActivity";
            activitybind31.Path = "DestinationProcessUri.GatewayName";
            activitybind32.Name = "PopulateEdiClosureMessage";
            activitybind32.Path = "NewMessage";
            this.LookupBadgeFromPima.Name = "LookupBadgeFromPima";
            activitybind33.Name = "PopulateEdiClosureMessage";
            activitybind33.Path = "NewMessage.SenderAddress";
            this.LookupBadgeFromPima.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.UtilityActivities.LookupBadgeFromPimaActivity.GatewayNameProperty, activitybind31);
            this.LookupBadgeFromPima.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.UtilityActivities.LookupBadgeFromPimaActivity.MessageProperty, activitybind32);
            this.LookupBadgeFromPima.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.UtilityActivities.LookupBadgeFromPimaActivity.PimaAddressProperty, activitybind33);
            // 
            // UpdateOutgoingMessageLogWithMessageDetail
            // 
            activitybind34.Name = "CreateNewMessageAndLog";
            activitybind34.Path = "NewMessageLog";
            this.UpdateOutgoingMessageLogWithMessageDetail.Name = "UpdateOutgoingMessageLogWithMessageDetail";
            activitybind35.Name = "CreateNewMessageAndLog";
            activitybind35.Path = "NewMessage";
            this.UpdateOutgoingMessageLogWithMessageDetail.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.UpdateOutgoingMessageLogWithMessageDetailActivity.SourceMessageProperty, activitybind35);
            this.UpdateOutgoingMessageLogWithMessageDetail.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.UpdateOutgoingMessageLogWithMessageDetailActivity.MessageLogToPopulateProperty, activitybind34);
            // 
            // SetApplicationReferenceForGateway
            // 
            activitybind36.Name = "SendMasterUcrClosureMessageActivity";
            activitybind36.Path = "DestinationProcessUri.GatewayName";
            this.SetApplicationReferenceForGateway.Name = "SetApplicationReferenceForGateway";
            activitybind37.Name = "CreateNewMessageAndLog";
            activitybind37.Path = "NewMessage";
            this.SetApplicationReferenceForGateway.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.DeclarationUk.SetApplicationReferenceForGatewayActivity.GatewayNameProperty, activitybind36);
            this.SetApplicationReferenceForGateway.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.DeclarationUk.SetApplicationReferenceForGatewayActivity.NewMessageProperty, activitybind37);
            // 
            // PopulateEdiClosureMessage
            // 
            activitybind38.Name = "SendMasterUcrClosureMessageActivity";
            activitybind38.Path = "DestinationProcessUri.GatewayName";
            activitybind39.Name = "SendMasterUcrClosureMessageActivity";
            activitybind39.Path = "Entity";
            this.PopulateEdiClosureMessage.Name = "PopulateEdiClosureMessage";
            activitybind40.Name = "CreateNewMessageAndLog";
            activitybind40.Path = "NewMessage";
            this.PopulateEdiClosureMessage.RecipientCode = "CHFEXP";
            this.PopulateEdiClosureMessage.RecipientCodeType = CYRETIX.Sequoia.EdiMessages.CodeLookup.CodeType.Chief;
            activitybind41.Name = "SendMasterUcrClosureMessageActivity";
            activitybind41.Path = "SenderBadgeCode";
            this.PopulateEdiClosureMessage.SenderCodeType = CYRETIX.Sequoia.EdiMessages.CodeLookup.CodeType.Pima;
            this.PopulateEdiClosureMessage.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.PopulateEdiMessageSpecifyingSenderAndRecipientActivity.GatewayNameProperty, activitybind38);
            this.PopulateEdiClosureMessage.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.PopulateEdiMessageSpecifyingSenderAndRecipientActivity.NewMessageProperty, activitybind40);
            this.PopulateEdiClosureMessage.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.PopulateEdiMessageSpecifyingSenderAndRecipientActivity.SenderCodeProperty, activitybind41);
            this.PopulateEdiClosureMessage.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.PopulateEdiMessageSpecifyingSenderAndRecipientActivity.MessageInformationSourceProperty, activitybind39);
            // 
            // CreateNewMessageAndLog
            // 
            activitybind42.Name = "SendMasterUcrClosureMessageActivity";
            activitybind42.Path = "DestinationProcessUri";
            activitybind43.Name = "SendMasterUcrClosureMessageActivity";
            activitybind43.Path = "Entity.Id";
            activitybind44.Name = "SendMasterUcrClosureMessageActivity";
            activitybind44.Path = "Entity";
            this.CreateNewMessageAndLog.Name = "CreateNewMessageAndLog";
            activitybind45.Name = "SendMasterUcrClosureMessageActivity";
            activitybind45.Path = "UserId";
            this.CreateNewMessageAndLog.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.CreateNewMessageAndLogActivity.DestinationProcessUriProperty, activitybind42);
            this.CreateNewMessageAndLog.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.CreateNewMessageAndLogActivity.EntityIdProperty, activitybind43);
            this.CreateNewMessageAndLog.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.CreateNewMessageAndLogActivity.EntitySummaryProperty, activitybind44);
            this.CreateNewMessageAndLog.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.CreateNewMessageAndLogActivity.UserIdProperty, activitybind45);
            // 
            // SendMasterUcrClosureMessageActivity
            // 
            this.Activities.Add(this.CreateNewMessageAndLog);
            this.Activities.Add(this.PopulateEdiClosureMessage);
            this.Activities.Add(this.SetApplicationReferenceForGateway);
            this.Activities.Add(this.UpdateOutgoingMessageLogWithMessageDetail);
            this.Activities.Add(this.LookupBadgeFromPima);
            this.Activities.Add(this.SendMessageToGateway);
            this.Activities.Add(this.ReceiveResponseMessage);
            this.Activities.Add(this.HandleResponse);
            this.Name = "SendMasterUcrClosureMessageActivity";
            this.CanModifyActivities = false;

        }

        #endregion

        private bool closureErrored;
        private string initiatingUser;
        private string consignmentReference;
        private string jobReference;
        private CodeType contrlCodeType;
    }
}
