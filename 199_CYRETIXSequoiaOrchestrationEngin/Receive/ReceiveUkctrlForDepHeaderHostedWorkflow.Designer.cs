namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Receive
{
    using System;
    using System.Workflow.Activities;
    using System.Workflow.ComponentModel;
    using System.Workflow.ComponentModel.Compiler;
    using System.Workflow.ComponentModel.Serialization;
    using CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.UtilityActivities;
    using CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities;
    using CYRETIX.Sequoia.DirectDataAccess;
    using CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Dep;
    using CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Job;
    using CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages;
    using CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Printing;
    using CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory00A.UkCtrl;
    using System.Workflow.Activities.Rules;
    
    
    public sealed partial class ReceiveUkctrlForDepHeaderHostedWorkflow : SequentialWorkflowActivity
    {
        
        #region Designer generated code
        
        [System.Diagnostics.DebuggerNonUserCode()]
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
            System.Workflow.Activities.Rules.RuleConditionReference ruleconditionreference1 = new System.Workflow.Activities.Rules.RuleConditionReference();
            System.Workflow.ComponentModel.ActivityBind activitybind18 = new System.Workflow.ComponentModel.ActivityBind();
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
            System.Workflow.ComponentModel.ActivityBind activitybind36 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind37 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind38 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind39 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind40 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind41 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind42 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.Activities.Rules.RuleConditionReference ruleconditionreference2 = new System.Workflow.Activities.Rules.RuleConditionReference();
            System.Workflow.Activities.Rules.RuleConditionReference ruleconditionreference3 = new System.Workflow.Activities.Rules.RuleConditionReference();
            System.Workflow.Activities.Rules.RuleConditionReference ruleconditionreference4 = new System.Workflow.Activities.Rules.RuleConditionReference();
            System.Workflow.Activities.Rules.RuleConditionReference ruleconditionreference5 = new System.Workflow.Activities.Rules.RuleConditionReference();
            System.Workflow.Activities.Rules.RuleConditionReference ruleconditionreference6 = new System.Workflow.Activities.Rules.RuleConditionReference();
            System.Workflow.ComponentModel.ActivityBind activitybind43 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind44 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind45 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind46 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind47 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind48 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind49 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.Activities.Rules.RuleConditionReference ruleconditionreference7 = new System.Workflow.Activities.Rules.RuleConditionReference();
            System.Workflow.Activities.Rules.RuleConditionReference ruleconditionreference8 = new System.Workflow.Activities.Rules.RuleConditionReference();
            System.Workflow.Activities.Rules.RuleConditionReference ruleconditionreference9 = new System.Workflow.Activities.Rules.RuleConditionReference();
            System.Workflow.Activities.Rules.RuleConditionReference ruleconditionreference10 = new System.Workflow.Activities.Rules.RuleConditionReference();
            System.Workflow.Activities.Rules.RuleConditionReference ruleconditionreference11 = new System.Workflow.Activities.Rules.RuleConditionReference();
            System.Workflow.Activities.Rules.RuleConditionReference ruleconditionreference12 = new System.Workflow.Activities.Rules.RuleConditionReference();
            System.Workflow.ComponentModel.ActivityBind activitybind50 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind51 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind52 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind53 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind54 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind55 = new System.Workflow.ComponentModel.ActivityBind();
            this.UpdatePrintObjectUcrDetailsWithoutJob = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory912.Ukctrl.UpdatePrintObjectUcrDetailsActivity();
            this.SerializeDepHeaderDetails = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Dep.SerializableDepPropertiesActivity();
            this.UpdatePrintObjectWithJobReference = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory912.Ukctrl.UpdatePrintObjectJobReferenceFromEntityActivity();
            this.UpdatePrintObjectDetails = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory912.Ukctrl.UpdatePrintObjectUcrDetailsActivity();
            this.SerializeJobHeaderDetails = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Job.SerializableJobHeaderPropertiesActivity();
            this.JobDoesNotExist = new System.Workflow.Activities.IfElseBranchActivity();
            this.JobExists = new System.Workflow.Activities.IfElseBranchActivity();
            this.UpdateMessageLogWithWorkflowFailure = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.UtilityActivities.UpdateMessageLogWithWorkflowFailureActivity();
            this.PrintUkctrlErrorReport = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Printing.PrintReportActivity();
            this.SetPrintObject = new System.Workflow.Activities.CodeActivity();
            this.GetBadgeDetailsFromDepRecord = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Dep.GetBadgeFromDepHeaderActivity();
            this.GetPrintConfigurationFromDepRecord = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Printing.GetPrintConfigurationFromDepHeaderActivity();
            this.CheckJobExists = new System.Workflow.Activities.IfElseActivity();
            this.PopulatePrintObject = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Printing.PopulatePrintObjectFromMessageActivity();
            this.UpdateDepJobTaskStatusOnDeparture = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Dep.UpdateDepJobTaskStatusActivity();
            this.UpdateDepStatusToDeparted = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Dep.SetDepStateActivity();
            this.SendDisassociationMessage = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Dep.DisassociateUcrAfterDepWithdrawalActivity();
            this.UpdateDepJobTaskStatusOnWithdrawal = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Dep.UpdateDepJobTaskStatusActivity();
            this.UpdateStatusToDepartedInland = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Dep.SetDepStateActivity();
            this.PublishDepArrivalReceivedEvent = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.PublishGlobalNotificationActivity();
            this.CreateDepArrivalNotificationEvent = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory00A.UkCtrl.CreateDepArrivalNotificationEventFromUkCtrlActivity();
            this.MessageLogExists = new System.Workflow.Activities.IfElseBranchActivity();
            this.UkctrlErrorReportShouldBePrinted = new System.Workflow.Activities.IfElseBranchActivity();
            this.DepartureResponseSubTypeIsAck = new System.Workflow.Activities.IfElseBranchActivity();
            this.WithdrawalResponseSubTypeAck = new System.Workflow.Activities.IfElseBranchActivity();
            this.CheckResponseToArrivalIsNak = new System.Workflow.Activities.IfElseBranchActivity();
            this.ThrowAfterLogging = new System.Workflow.ComponentModel.ThrowActivity();
            this.NotifyWorkflowFailure = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.PublishGlobalNotificationActivity();
            this.DoesMessageLogExist = new System.Workflow.Activities.IfElseActivity();
            this.LogException = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.EnterpriseLibraryLogExceptionActivity();
            this.PublishJobUpdated = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.PublishEntityIdentiferActivity();
            this.UpdateJobHeaderFinalisedStatus = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Job.UpdateJobHeaderFinalisedStatusActivity();
            this.CheckErrorReportShouldBePrinted = new System.Workflow.Activities.IfElseActivity();
            this.CheckPrintUkctrlErrorReport = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory912.Ukctrl.CheckPrintUkctrlErrorReportActivity();
            this.ResetIsPendingDisassociation = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Job.SetIsPendingDisassociationActivity();
            this.CheckDepartureResponseSubType = new System.Workflow.Activities.IfElseActivity();
            this.CheckWithdrawalResponseSubType = new System.Workflow.Activities.IfElseActivity();
            this.IsErrorResponse = new System.Workflow.Activities.IfElseActivity();
            this.FaultHandler = new System.Workflow.ComponentModel.FaultHandlerActivity();
            this.LogCancellation = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.EnterpriseLibraryLogTextActivity();
            this.JobDoesExist = new System.Workflow.Activities.IfElseBranchActivity();
            this.ReceivedMessageSubTypeIsNak = new System.Workflow.Activities.IfElseBranchActivity();
            this.UnexpectedOriginalMessageType = new System.Workflow.Activities.IfElseBranchActivity();
            this.DisassociationMessage = new System.Workflow.Activities.IfElseBranchActivity();
            this.DepartureMessage = new System.Workflow.Activities.IfElseBranchActivity();
            this.WithdrawalMessage = new System.Workflow.Activities.IfElseBranchActivity();
            this.ArrivalMessage = new System.Workflow.Activities.IfElseBranchActivity();
            this.FaultHandlers = new System.Workflow.ComponentModel.FaultHandlersActivity();
            this.CancellationHandler = new System.Workflow.ComponentModel.CancellationHandlerActivity();
            this.PublishAssociationEvents = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory912.Ukctrl.PublishAssociationEventsActivity();
            this.IfJobExists = new System.Workflow.Activities.IfElseActivity();
            this.PublishDepStatusUpdate = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.PublishGlobalNotificationActivity();
            this.CheckSubTypeIsNak = new System.Workflow.Activities.IfElseActivity();
            this.CheckOriginalMessageType = new System.Workflow.Activities.IfElseActivity();
            this.GetJobHeaderFromDepHeader = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Dep.GetJobHeaderFromDepHeaderActivity();
            this.GetUserFromDepRecord = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Dep.GetUserIdFromDepHeaderActivity();
            this.StoreOriginalMessageDescription = new System.Workflow.Activities.CodeActivity();
            this.LookupOriginalMessageType = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory912.Ukctrl.GetOriginalMessageTypeActivity();
            this.SetUkctrlSubTypeProperty = new System.Workflow.Activities.CodeActivity();
            this.ConvertMessageLogToBusinessObjectSummary = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.ConvertMessageLogToBusinessObjectSummaryActivity();
            // 
            // UpdatePrintObjectUcrDetailsWithoutJob
            // 
            activitybind1.Name = "SerializeDepHeaderDetails";
            activitybind1.Path = "DeclarationUcr";
            activitybind2.Name = "SerializeDepHeaderDetails";
            activitybind2.Path = "DeclarationUcrPartNumber";
            activitybind3.Name = "ReceiveUkctrlForDepHeaderHostedWorkflow";
            activitybind3.Path = "SourceGateway";
            this.UpdatePrintObjectUcrDetailsWithoutJob.MasterUcr = null;
            this.UpdatePrintObjectUcrDetailsWithoutJob.Name = "UpdatePrintObjectUcrDetailsWithoutJob";
            activitybind4.Name = "ReceiveUkctrlForDepHeaderHostedWorkflow";
            activitybind4.Path = "OriginalMessageDescription";
            activitybind5.Name = "PopulatePrintObject";
            activitybind5.Path = "ObjectToPrint";
            this.UpdatePrintObjectUcrDetailsWithoutJob.RecipientCodeType = CYRETIX.Sequoia.EdiMessages.CodeLookup.CodeType.AEA;
            activitybind6.Name = "ReceiveUkctrlForDepHeaderHostedWorkflow";
            activitybind6.Path = "MessageToProcess";
            this.UpdatePrintObjectUcrDetailsWithoutJob.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory912.Ukctrl.UpdatePrintObjectUcrDetailsActivity.UkctrlMessageProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind6)));
            this.UpdatePrintObjectUcrDetailsWithoutJob.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory912.Ukctrl.UpdatePrintObjectUcrDetailsActivity.GatewayProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind3)));
            this.UpdatePrintObjectUcrDetailsWithoutJob.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory912.Ukctrl.UpdatePrintObjectUcrDetailsActivity.OriginalMessageTypeProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind4)));
            this.UpdatePrintObjectUcrDetailsWithoutJob.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory912.Ukctrl.UpdatePrintObjectUcrDetailsActivity.PrintObjectProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind5)));
            this.UpdatePrintObjectUcrDetailsWithoutJob.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory912.Ukctrl.UpdatePrintObjectUcrDetailsActivity.DeclarationUcrProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind1)));
            this.UpdatePrintObjectUcrDetailsWithoutJob.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory912.Ukctrl.UpdatePrintObjectUcrDetailsActivity.DeclarationUcrPartNumberProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind2)));
            // 
            // SerializeDepHeaderDetails
            // 
            this.SerializeDepHeaderDetails.DeclarationUcr = null;
            this.SerializeDepHeaderDetails.DeclarationUcrPartNumber = null;
            activitybind7.Name = "ReceiveUkctrlForDepHeaderHostedWorkflow";
            activitybind7.Path = "DepHeaderSummary";
            this.SerializeDepHeaderDetails.MovementReferenceNumber = null;
            this.SerializeDepHeaderDetails.Name = "SerializeDepHeaderDetails";
            this.SerializeDepHeaderDetails.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Dep.SerializableDepPropertiesActivity.DepSummaryProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind7)));
            // 
            // UpdatePrintObjectWithJobReference
            // 
            activitybind8.Name = "GetJobHeaderFromDepHeader";
            activitybind8.Path = "JobHeaderRecord";
            this.UpdatePrintObjectWithJobReference.Name = "UpdatePrintObjectWithJobReference";
            activitybind9.Name = "UpdatePrintObjectDetails";
            activitybind9.Path = "UpdatedPrintObject";
            this.UpdatePrintObjectWithJobReference.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory912.Ukctrl.UpdatePrintObjectJobReferenceFromEntityActivity.BusinessObjectSummaryProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind8)));
            this.UpdatePrintObjectWithJobReference.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory912.Ukctrl.UpdatePrintObjectJobReferenceFromEntityActivity.PrintObjectProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind9)));
            // 
            // UpdatePrintObjectDetails
            // 
            activitybind10.Name = "SerializeJobHeaderDetails";
            activitybind10.Path = "DeclarationUcr";
            activitybind11.Name = "SerializeJobHeaderDetails";
            activitybind11.Path = "DeclarationUcrPartNumber";
            activitybind12.Name = "ReceiveUkctrlForDepHeaderHostedWorkflow";
            activitybind12.Path = "SourceGateway";
            activitybind13.Name = "SerializeJobHeaderDetails";
            activitybind13.Path = "MasterUcr";
            this.UpdatePrintObjectDetails.Name = "UpdatePrintObjectDetails";
            activitybind14.Name = "ReceiveUkctrlForDepHeaderHostedWorkflow";
            activitybind14.Path = "OriginalMessageDescription";
            activitybind15.Name = "PopulatePrintObject";
            activitybind15.Path = "ObjectToPrint";
            this.UpdatePrintObjectDetails.RecipientCodeType = CYRETIX.Sequoia.EdiMessages.CodeLookup.CodeType.AEA;
            activitybind16.Name = "ReceiveUkctrlForDepHeaderHostedWorkflow";
            activitybind16.Path = "MessageToProcess";
            this.UpdatePrintObjectDetails.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory912.Ukctrl.UpdatePrintObjectUcrDetailsActivity.GatewayProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind12)));
            this.UpdatePrintObjectDetails.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory912.Ukctrl.UpdatePrintObjectUcrDetailsActivity.MasterUcrProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind13)));
            this.UpdatePrintObjectDetails.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory912.Ukctrl.UpdatePrintObjectUcrDetailsActivity.UkctrlMessageProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind16)));
            this.UpdatePrintObjectDetails.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory912.Ukctrl.UpdatePrintObjectUcrDetailsActivity.DeclarationUcrProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind10)));
            this.UpdatePrintObjectDetails.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory912.Ukctrl.UpdatePrintObjectUcrDetailsActivity.DeclarationUcrPartNumberProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind11)));
            this.UpdatePrintObjectDetails.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory912.Ukctrl.UpdatePrintObjectUcrDetailsActivity.PrintObjectProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind15)));
            this.UpdatePrintObjectDetails.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory912.Ukctrl.UpdatePrintObjectUcrDetailsActivity.OriginalMessageTypeProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind14)));
            // 
            // SerializeJobHeaderDetails
            // 
            activitybind17.Name = "GetJobHeaderFromDepHeader";
            activitybind17.Path = "JobHeaderRecord";
            this.SerializeJobHeaderDetails.Name = "SerializeJobHeaderDetails";
            this.SerializeJobHeaderDetails.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Job.SerializableJobHeaderPropertiesActivity.JobSummaryProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind17)));
            // 
            // JobDoesNotExist
            // 
            this.JobDoesNotExist.Activities.Add(this.SerializeDepHeaderDetails);
            this.JobDoesNotExist.Activities.Add(this.UpdatePrintObjectUcrDetailsWithoutJob);
            this.JobDoesNotExist.Name = "JobDoesNotExist";
            // 
            // JobExists
            // 
            this.JobExists.Activities.Add(this.SerializeJobHeaderDetails);
            this.JobExists.Activities.Add(this.UpdatePrintObjectDetails);
            this.JobExists.Activities.Add(this.UpdatePrintObjectWithJobReference);
            ruleconditionreference1.ConditionName = "IsDepRecordAssociatedToJob";
            this.JobExists.Condition = ruleconditionreference1;
            this.JobExists.Name = "JobExists";
            // 
            // UpdateMessageLogWithWorkflowFailure
            // 
            activitybind18.Name = "ConvertMessageLogToBusinessObjectSummary";
            activitybind18.Path = "MessageLogSummary";
            this.UpdateMessageLogWithWorkflowFailure.Name = "UpdateMessageLogWithWorkflowFailure";
            this.UpdateMessageLogWithWorkflowFailure.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.UtilityActivities.UpdateMessageLogWithWorkflowFailureActivity.MessageLogSummaryProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind18)));
            // 
            // PrintUkctrlErrorReport
            // 
            activitybind19.Name = "PopulatePrintObject";
            activitybind19.Path = "Author";
            activitybind20.Name = "GetBadgeDetailsFromDepRecord";
            activitybind20.Path = "SenderDepCode";
            this.PrintUkctrlErrorReport.Name = "PrintUkctrlErrorReport";
            activitybind21.Name = "ReceiveUkctrlForDepHeaderHostedWorkflow";
            activitybind21.Path = "PrintObject";
            activitybind22.Name = "GetPrintConfigurationFromDepRecord";
            activitybind22.Path = "PrintClientName";
            activitybind23.Name = "PopulatePrintObject";
            activitybind23.Path = "ReferenceNumber";
            activitybind24.Name = "PopulatePrintObject";
            activitybind24.Path = "ReportName";
            activitybind25.Name = "GetPrintConfigurationFromDepRecord";
            activitybind25.Path = "UserRole";
            this.PrintUkctrlErrorReport.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Printing.PrintReportActivity.ReferenceNumberProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind23)));
            this.PrintUkctrlErrorReport.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Printing.PrintReportActivity.PrintClientNameProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind22)));
            this.PrintUkctrlErrorReport.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Printing.PrintReportActivity.UserRoleProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind25)));
            this.PrintUkctrlErrorReport.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Printing.PrintReportActivity.ReportNameProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind24)));
            this.PrintUkctrlErrorReport.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Printing.PrintReportActivity.BadgeCodeProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind20)));
            this.PrintUkctrlErrorReport.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Printing.PrintReportActivity.AuthorProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind19)));
            this.PrintUkctrlErrorReport.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Printing.PrintReportActivity.ObjectToPrintProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind21)));
            // 
            // SetPrintObject
            // 
            this.SetPrintObject.Name = "SetPrintObject";
            this.SetPrintObject.ExecuteCode += new System.EventHandler(this.DetermineObjectToPrint);
            // 
            // GetBadgeDetailsFromDepRecord
            // 
            activitybind26.Name = "ReceiveUkctrlForDepHeaderHostedWorkflow";
            activitybind26.Path = "DepHeaderSummary";
            this.GetBadgeDetailsFromDepRecord.Name = "GetBadgeDetailsFromDepRecord";
            this.GetBadgeDetailsFromDepRecord.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Dep.GetBadgeFromDepHeaderActivity.DepHeaderBusinessObjectSummaryProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind26)));
            // 
            // GetPrintConfigurationFromDepRecord
            // 
            activitybind27.Name = "ReceiveUkctrlForDepHeaderHostedWorkflow";
            activitybind27.Path = "DepHeaderSummary";
            this.GetPrintConfigurationFromDepRecord.Name = "GetPrintConfigurationFromDepRecord";
            activitybind28.Name = "GetUserFromDepRecord";
            activitybind28.Path = "UserId";
            this.GetPrintConfigurationFromDepRecord.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Printing.GetPrintConfigurationFromDepHeaderActivity.DepHeaderBusinessObjectSummaryProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind27)));
            this.GetPrintConfigurationFromDepRecord.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Printing.GetPrintConfigurationFromDepHeaderActivity.UserIdProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind28)));
            // 
            // CheckJobExists
            // 
            this.CheckJobExists.Activities.Add(this.JobExists);
            this.CheckJobExists.Activities.Add(this.JobDoesNotExist);
            this.CheckJobExists.Name = "CheckJobExists";
            // 
            // PopulatePrintObject
            // 
            this.PopulatePrintObject.BadgeCode = null;
            activitybind29.Name = "ReceiveUkctrlForDepHeaderHostedWorkflow";
            activitybind29.Path = "SourceGateway";
            this.PopulatePrintObject.Name = "PopulatePrintObject";
            activitybind30.Name = "ReceiveUkctrlForDepHeaderHostedWorkflow";
            activitybind30.Path = "MessageToProcess";
            activitybind31.Name = "ReceiveUkctrlForDepHeaderHostedWorkflow";
            activitybind31.Path = "DepHeaderSummary.Id";
            activitybind32.Name = "GetUserFromDepRecord";
            activitybind32.Path = "UserId";
            this.PopulatePrintObject.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Printing.PopulatePrintObjectFromMessageActivity.GatewayNameProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind29)));
            this.PopulatePrintObject.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Printing.PopulatePrintObjectFromMessageActivity.ReportOwnerObjectIdProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind31)));
            this.PopulatePrintObject.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Printing.PopulatePrintObjectFromMessageActivity.ReportMessageProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind30)));
            this.PopulatePrintObject.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Printing.PopulatePrintObjectFromMessageActivity.ReportUserIdProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind32)));
            // 
            // UpdateDepJobTaskStatusOnDeparture
            // 
            activitybind33.Name = "ReceiveUkctrlForDepHeaderHostedWorkflow";
            activitybind33.Path = "DepHeaderSummary";
            this.UpdateDepJobTaskStatusOnDeparture.Name = "UpdateDepJobTaskStatusOnDeparture";
            this.UpdateDepJobTaskStatusOnDeparture.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Dep.UpdateDepJobTaskStatusActivity.DepSummaryProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind33)));
            // 
            // UpdateDepStatusToDeparted
            // 
            activitybind34.Name = "ReceiveUkctrlForDepHeaderHostedWorkflow";
            activitybind34.Path = "DepHeaderSummary";
            this.UpdateDepStatusToDeparted.DepState = CYRETIX.Sequoia.DirectDataAccess.DepStateEnum.Departed;
            this.UpdateDepStatusToDeparted.Name = "UpdateDepStatusToDeparted";
            this.UpdateDepStatusToDeparted.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Dep.SetDepStateActivity.DepHeaderBusinessObjectSummaryProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind34)));
            // 
            // SendDisassociationMessage
            // 
            activitybind35.Name = "ReceiveUkctrlForDepHeaderHostedWorkflow";
            activitybind35.Path = "DepHeaderSummary";
            this.SendDisassociationMessage.Name = "SendDisassociationMessage";
            activitybind36.Name = "GetUserFromDepRecord";
            activitybind36.Path = "UserName";
            activitybind37.Name = "GetUserFromDepRecord";
            activitybind37.Path = "UserId";
            this.SendDisassociationMessage.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Dep.DisassociateUcrAfterDepWithdrawalActivity.DepHeaderSummaryProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind35)));
            this.SendDisassociationMessage.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Dep.DisassociateUcrAfterDepWithdrawalActivity.RequestingClientProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind36)));
            this.SendDisassociationMessage.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Dep.DisassociateUcrAfterDepWithdrawalActivity.UserIdProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind37)));
            // 
            // UpdateDepJobTaskStatusOnWithdrawal
            // 
            activitybind38.Name = "ReceiveUkctrlForDepHeaderHostedWorkflow";
            activitybind38.Path = "DepHeaderSummary";
            this.UpdateDepJobTaskStatusOnWithdrawal.Name = "UpdateDepJobTaskStatusOnWithdrawal";
            this.UpdateDepJobTaskStatusOnWithdrawal.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Dep.UpdateDepJobTaskStatusActivity.DepSummaryProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind38)));
            // 
            // UpdateStatusToDepartedInland
            // 
            activitybind39.Name = "ReceiveUkctrlForDepHeaderHostedWorkflow";
            activitybind39.Path = "DepHeaderSummary";
            this.UpdateStatusToDepartedInland.DepState = CYRETIX.Sequoia.DirectDataAccess.DepStateEnum.DepartedInland;
            this.UpdateStatusToDepartedInland.Name = "UpdateStatusToDepartedInland";
            this.UpdateStatusToDepartedInland.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Dep.SetDepStateActivity.DepHeaderBusinessObjectSummaryProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind39)));
            // 
            // PublishDepArrivalReceivedEvent
            // 
            activitybind40.Name = "CreateDepArrivalNotificationEvent";
            activitybind40.Path = "PayLoad";
            this.PublishDepArrivalReceivedEvent.EventName = "depArrivalReceived";
            this.PublishDepArrivalReceivedEvent.Name = "PublishDepArrivalReceivedEvent";
            this.PublishDepArrivalReceivedEvent.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.PublishGlobalNotificationActivity.ContentToSendProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind40)));
            // 
            // CreateDepArrivalNotificationEvent
            // 
            activitybind41.Name = "ReceiveUkctrlForDepHeaderHostedWorkflow";
            activitybind41.Path = "DepHeaderSummary.Id";
            this.CreateDepArrivalNotificationEvent.Name = "CreateDepArrivalNotificationEvent";
            activitybind42.Name = "ReceiveUkctrlForDepHeaderHostedWorkflow";
            activitybind42.Path = "MessageToProcess";
            this.CreateDepArrivalNotificationEvent.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory00A.UkCtrl.CreateDepArrivalNotificationEventFromUkCtrlActivity.ReceivedUkCtrlMessageProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind42)));
            this.CreateDepArrivalNotificationEvent.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory00A.UkCtrl.CreateDepArrivalNotificationEventFromUkCtrlActivity.DepHeaderIdProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind41)));
            // 
            // MessageLogExists
            // 
            this.MessageLogExists.Activities.Add(this.UpdateMessageLogWithWorkflowFailure);
            ruleconditionreference2.ConditionName = "CheckIfMessageLogExists";
            this.MessageLogExists.Condition = ruleconditionreference2;
            this.MessageLogExists.Name = "MessageLogExists";
            // 
            // UkctrlErrorReportShouldBePrinted
            // 
            this.UkctrlErrorReportShouldBePrinted.Activities.Add(this.PopulatePrintObject);
            this.UkctrlErrorReportShouldBePrinted.Activities.Add(this.CheckJobExists);
            this.UkctrlErrorReportShouldBePrinted.Activities.Add(this.GetPrintConfigurationFromDepRecord);
            this.UkctrlErrorReportShouldBePrinted.Activities.Add(this.GetBadgeDetailsFromDepRecord);
            this.UkctrlErrorReportShouldBePrinted.Activities.Add(this.SetPrintObject);
            this.UkctrlErrorReportShouldBePrinted.Activities.Add(this.PrintUkctrlErrorReport);
            ruleconditionreference3.ConditionName = "ErrorReportShouldBePrinted";
            this.UkctrlErrorReportShouldBePrinted.Condition = ruleconditionreference3;
            this.UkctrlErrorReportShouldBePrinted.Name = "UkctrlErrorReportShouldBePrinted";
            // 
            // DepartureResponseSubTypeIsAck
            // 
            this.DepartureResponseSubTypeIsAck.Activities.Add(this.UpdateDepStatusToDeparted);
            this.DepartureResponseSubTypeIsAck.Activities.Add(this.UpdateDepJobTaskStatusOnDeparture);
            ruleconditionreference4.ConditionName = "IsSubTypeAck";
            this.DepartureResponseSubTypeIsAck.Condition = ruleconditionreference4;
            this.DepartureResponseSubTypeIsAck.Name = "DepartureResponseSubTypeIsAck";
            // 
            // WithdrawalResponseSubTypeAck
            // 
            this.WithdrawalResponseSubTypeAck.Activities.Add(this.UpdateStatusToDepartedInland);
            this.WithdrawalResponseSubTypeAck.Activities.Add(this.UpdateDepJobTaskStatusOnWithdrawal);
            this.WithdrawalResponseSubTypeAck.Activities.Add(this.SendDisassociationMessage);
            ruleconditionreference5.ConditionName = "IsSubTypeAck";
            this.WithdrawalResponseSubTypeAck.Condition = ruleconditionreference5;
            this.WithdrawalResponseSubTypeAck.Name = "WithdrawalResponseSubTypeAck";
            // 
            // CheckResponseToArrivalIsNak
            // 
            this.CheckResponseToArrivalIsNak.Activities.Add(this.CreateDepArrivalNotificationEvent);
            this.CheckResponseToArrivalIsNak.Activities.Add(this.PublishDepArrivalReceivedEvent);
            ruleconditionreference6.ConditionName = "IsSubTypeNak";
            this.CheckResponseToArrivalIsNak.Condition = ruleconditionreference6;
            this.CheckResponseToArrivalIsNak.Name = "CheckResponseToArrivalIsNak";
            // 
            // ThrowAfterLogging
            // 
            activitybind43.Name = "FaultHandler";
            activitybind43.Path = "Fault";
            activitybind44.Name = "FaultHandler";
            activitybind44.Path = "FaultType";
            this.ThrowAfterLogging.Name = "ThrowAfterLogging";
            this.ThrowAfterLogging.SetBinding(System.Workflow.ComponentModel.ThrowActivity.FaultProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind43)));
            this.ThrowAfterLogging.SetBinding(System.Workflow.ComponentModel.ThrowActivity.FaultTypeProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind44)));
            // 
            // NotifyWorkflowFailure
            // 
            this.NotifyWorkflowFailure.ContentToSend = null;
            this.NotifyWorkflowFailure.EventName = "ukctrlMessageRaisedException";
            this.NotifyWorkflowFailure.Name = "NotifyWorkflowFailure";
            // 
            // DoesMessageLogExist
            // 
            this.DoesMessageLogExist.Activities.Add(this.MessageLogExists);
            this.DoesMessageLogExist.Name = "DoesMessageLogExist";
            // 
            // LogException
            // 
            activitybind45.Name = "FaultHandler";
            activitybind45.Path = "Fault";
            this.LogException.Name = "LogException";
            this.LogException.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.EnterpriseLibraryLogExceptionActivity.ExceptionToLogProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind45)));
            // 
            // PublishJobUpdated
            // 
            activitybind46.Name = "GetJobHeaderFromDepHeader";
            activitybind46.Path = "JobHeaderRecord";
            this.PublishJobUpdated.EventName = "jobUpdated";
            this.PublishJobUpdated.Name = "PublishJobUpdated";
            this.PublishJobUpdated.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.PublishEntityIdentiferActivity.ContentToSendProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind46)));
            // 
            // UpdateJobHeaderFinalisedStatus
            // 
            activitybind47.Name = "GetJobHeaderFromDepHeader";
            activitybind47.Path = "JobHeaderRecord";
            this.UpdateJobHeaderFinalisedStatus.Name = "UpdateJobHeaderFinalisedStatus";
            this.UpdateJobHeaderFinalisedStatus.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Job.UpdateJobHeaderFinalisedStatusActivity.JobHeaderSummaryProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind47)));
            // 
            // CheckErrorReportShouldBePrinted
            // 
            this.CheckErrorReportShouldBePrinted.Activities.Add(this.UkctrlErrorReportShouldBePrinted);
            this.CheckErrorReportShouldBePrinted.Name = "CheckErrorReportShouldBePrinted";
            // 
            // CheckPrintUkctrlErrorReport
            // 
            this.CheckPrintUkctrlErrorReport.Name = "CheckPrintUkctrlErrorReport";
            activitybind48.Name = "ReceiveUkctrlForDepHeaderHostedWorkflow";
            activitybind48.Path = "MessageToProcess";
            this.CheckPrintUkctrlErrorReport.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory912.Ukctrl.CheckPrintUkctrlErrorReportActivity.UkCtrlMessageProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind48)));
            // 
            // ResetIsPendingDisassociation
            // 
            this.ResetIsPendingDisassociation.IsPendingDisassociation = false;
            activitybind49.Name = "GetJobHeaderFromDepHeader";
            activitybind49.Path = "JobHeaderRecord.Id";
            this.ResetIsPendingDisassociation.Name = "ResetIsPendingDisassociation";
            this.ResetIsPendingDisassociation.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Job.SetIsPendingDisassociationActivity.JobHeaderPrimaryKeyProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind49)));
            // 
            // CheckDepartureResponseSubType
            // 
            this.CheckDepartureResponseSubType.Activities.Add(this.DepartureResponseSubTypeIsAck);
            this.CheckDepartureResponseSubType.Name = "CheckDepartureResponseSubType";
            // 
            // CheckWithdrawalResponseSubType
            // 
            this.CheckWithdrawalResponseSubType.Activities.Add(this.WithdrawalResponseSubTypeAck);
            this.CheckWithdrawalResponseSubType.Name = "CheckWithdrawalResponseSubType";
            // 
            // IsErrorResponse
            // 
            this.IsErrorResponse.Activities.Add(this.CheckResponseToArrivalIsNak);
            this.IsErrorResponse.Name = "IsErrorResponse";
            // 
            // FaultHandler
            // 
            this.FaultHandler.Activities.Add(this.LogException);
            this.FaultHandler.Activities.Add(this.DoesMessageLogExist);
            this.FaultHandler.Activities.Add(this.NotifyWorkflowFailure);
            this.FaultHandler.Activities.Add(this.ThrowAfterLogging);
            this.FaultHandler.FaultType = typeof(global::System.Exception);
            this.FaultHandler.Name = "FaultHandler";
            // 
            // LogCancellation
            // 
            this.LogCancellation.LogPriority = CYRETIX.Sequoia.Common.EnterpriseLibrary.Priority.One;
            this.LogCancellation.Name = "LogCancellation";
            this.LogCancellation.TextToLog = "ReceiveUkctrlForDepHeaderHostedWorkflow cancelled";
            // 
            // JobDoesExist
            // 
            this.JobDoesExist.Activities.Add(this.UpdateJobHeaderFinalisedStatus);
            this.JobDoesExist.Activities.Add(this.PublishJobUpdated);
            ruleconditionreference7.ConditionName = "IsDepRecordAssociatedToJob";
            this.JobDoesExist.Condition = ruleconditionreference7;
            this.JobDoesExist.Name = "JobDoesExist";
            // 
            // ReceivedMessageSubTypeIsNak
            // 
            this.ReceivedMessageSubTypeIsNak.Activities.Add(this.CheckPrintUkctrlErrorReport);
            this.ReceivedMessageSubTypeIsNak.Activities.Add(this.CheckErrorReportShouldBePrinted);
            ruleconditionreference8.ConditionName = "IsSubTypeNak";
            this.ReceivedMessageSubTypeIsNak.Condition = ruleconditionreference8;
            this.ReceivedMessageSubTypeIsNak.Name = "ReceivedMessageSubTypeIsNak";
            // 
            // UnexpectedOriginalMessageType
            // 
            this.UnexpectedOriginalMessageType.Name = "UnexpectedOriginalMessageType";
            // 
            // DisassociationMessage
            // 
            this.DisassociationMessage.Activities.Add(this.ResetIsPendingDisassociation);
            ruleconditionreference9.ConditionName = "IsDisassociationMessage";
            this.DisassociationMessage.Condition = ruleconditionreference9;
            this.DisassociationMessage.Name = "DisassociationMessage";
            // 
            // DepartureMessage
            // 
            this.DepartureMessage.Activities.Add(this.CheckDepartureResponseSubType);
            ruleconditionreference10.ConditionName = "IsDepartureMessage";
            this.DepartureMessage.Condition = ruleconditionreference10;
            this.DepartureMessage.Name = "DepartureMessage";
            // 
            // WithdrawalMessage
            // 
            this.WithdrawalMessage.Activities.Add(this.CheckWithdrawalResponseSubType);
            ruleconditionreference11.ConditionName = "IsWithdrawalMessage";
            this.WithdrawalMessage.Condition = ruleconditionreference11;
            this.WithdrawalMessage.Name = "WithdrawalMessage";
            // 
            // ArrivalMessage
            // 
            this.ArrivalMessage.Activities.Add(this.IsErrorResponse);
            ruleconditionreference12.ConditionName = "IsArrivalMessage";
            this.ArrivalMessage.Condition = ruleconditionreference12;
            this.ArrivalMessage.Name = "ArrivalMessage";
            // 
            // FaultHandlers
            // 
            this.FaultHandlers.Activities.Add(this.FaultHandler);
            this.FaultHandlers.Name = "FaultHandlers";
            // 
            // CancellationHandler
            // 
            this.CancellationHandler.Activities.Add(this.LogCancellation);
            this.CancellationHandler.Name = "CancellationHandler";
            // 
            // PublishAssociationEvents
            // 
            activitybind50.Name = "ReceiveUkctrlForDepHeaderHostedWorkflow";
            activitybind50.Path = "MessageToProcess";
            this.PublishAssociationEvents.Name = "PublishAssociationEvents";
            this.PublishAssociationEvents.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory912.Ukctrl.PublishAssociationEventsActivity.MessageToProcessProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind50)));
            // 
            // IfJobExists
            // 
            this.IfJobExists.Activities.Add(this.JobDoesExist);
            this.IfJobExists.Name = "IfJobExists";
            // 
            // PublishDepStatusUpdate
            // 
            activitybind51.Name = "ReceiveUkctrlForDepHeaderHostedWorkflow";
            activitybind51.Path = "DepHeaderSummary";
            this.PublishDepStatusUpdate.EventName = "depStatusUpdate";
            this.PublishDepStatusUpdate.Name = "PublishDepStatusUpdate";
            this.PublishDepStatusUpdate.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.PublishGlobalNotificationActivity.ContentToSendProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind51)));
            // 
            // CheckSubTypeIsNak
            // 
            this.CheckSubTypeIsNak.Activities.Add(this.ReceivedMessageSubTypeIsNak);
            this.CheckSubTypeIsNak.Name = "CheckSubTypeIsNak";
            // 
            // CheckOriginalMessageType
            // 
            this.CheckOriginalMessageType.Activities.Add(this.ArrivalMessage);
            this.CheckOriginalMessageType.Activities.Add(this.WithdrawalMessage);
            this.CheckOriginalMessageType.Activities.Add(this.DepartureMessage);
            this.CheckOriginalMessageType.Activities.Add(this.DisassociationMessage);
            this.CheckOriginalMessageType.Activities.Add(this.UnexpectedOriginalMessageType);
            this.CheckOriginalMessageType.Name = "CheckOriginalMessageType";
            // 
            // GetJobHeaderFromDepHeader
            // 
            activitybind52.Name = "ReceiveUkctrlForDepHeaderHostedWorkflow";
            activitybind52.Path = "DepHeaderSummary";
            this.GetJobHeaderFromDepHeader.Name = "GetJobHeaderFromDepHeader";
            this.GetJobHeaderFromDepHeader.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Dep.GetJobHeaderFromDepHeaderActivity.DepHeaderSummaryProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind52)));
            // 
            // GetUserFromDepRecord
            // 
            activitybind53.Name = "ReceiveUkctrlForDepHeaderHostedWorkflow";
            activitybind53.Path = "DepHeaderSummary";
            this.GetUserFromDepRecord.Name = "GetUserFromDepRecord";
            this.GetUserFromDepRecord.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Dep.GetUserIdFromDepHeaderActivity.DepHeaderSummaryProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind53)));
            // 
            // StoreOriginalMessageDescription
            // 
            this.StoreOriginalMessageDescription.Name = "StoreOriginalMessageDescription";
            this.StoreOriginalMessageDescription.ExecuteCode += new System.EventHandler(this.SetOriginalMessageDescription);
            // 
            // LookupOriginalMessageType
            // 
            this.LookupOriginalMessageType.Name = "LookupOriginalMessageType";
            activitybind54.Name = "ReceiveUkctrlForDepHeaderHostedWorkflow";
            activitybind54.Path = "MessageToProcess";
            this.LookupOriginalMessageType.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory912.Ukctrl.GetOriginalMessageTypeActivity.ReceivedMessageProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind54)));
            // 
            // SetUkctrlSubTypeProperty
            // 
            this.SetUkctrlSubTypeProperty.Name = "SetUkctrlSubTypeProperty";
            this.SetUkctrlSubTypeProperty.ExecuteCode += new System.EventHandler(this.SetUkctrlSubType);
            // 
            // ConvertMessageLogToBusinessObjectSummary
            // 
            activitybind55.Name = "ReceiveUkctrlForDepHeaderHostedWorkflow";
            activitybind55.Path = "MessageLogId";
            this.ConvertMessageLogToBusinessObjectSummary.Name = "ConvertMessageLogToBusinessObjectSummary";
            this.ConvertMessageLogToBusinessObjectSummary.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.ConvertMessageLogToBusinessObjectSummaryActivity.MessageLogIdProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind55)));
            // 
            // ReceiveUkctrlForDepHeaderHostedWorkflow
            // 
            this.Activities.Add(this.ConvertMessageLogToBusinessObjectSummary);
            this.Activities.Add(this.SetUkctrlSubTypeProperty);
            this.Activities.Add(this.LookupOriginalMessageType);
            this.Activities.Add(this.StoreOriginalMessageDescription);
            this.Activities.Add(this.GetUserFromDepRecord);
            this.Activities.Add(this.GetJobHeaderFromDepHeader);
            this.Activities.Add(this.CheckOriginalMessageType);
            this.Activities.Add(this.CheckSubTypeIsNak);
            this.Activities.Add(this.PublishDepStatusUpdate);
            this.Activities.Add(this.IfJobExists);
            this.Activities.Add(this.PublishAssociationEvents);
            this.Activities.Add(this.CancellationHandler);
            this.Activities.Add(this.FaultHandlers);
            this.Name = "ReceiveUkctrlForDepHeaderHostedWorkflow";
            this.CanModifyActivities = false;
        }

        #endregion

        private System.Workflow.Activities.IfElseBranchActivity CheckResponseToArrivalIsNak;
        private System.Workflow.Activities.IfElseActivity IsErrorResponse;
        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory00A.UkCtrl.CreateDepArrivalNotificationEventFromUkCtrlActivity CreateDepArrivalNotificationEvent;
        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.PublishGlobalNotificationActivity PublishDepArrivalReceivedEvent;
        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Dep.SerializableDepPropertiesActivity SerializeDepHeaderDetails;
        private System.Workflow.Activities.IfElseBranchActivity JobDoesExist;
        private System.Workflow.Activities.IfElseActivity IfJobExists;
        private System.Workflow.Activities.CodeActivity SetPrintObject;
        private System.Workflow.Activities.IfElseBranchActivity JobDoesNotExist;
        private System.Workflow.Activities.IfElseBranchActivity JobExists;
        private System.Workflow.Activities.IfElseActivity CheckJobExists;
        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory912.Ukctrl.UpdatePrintObjectUcrDetailsActivity UpdatePrintObjectUcrDetailsWithoutJob;
        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory912.Ukctrl.PublishAssociationEventsActivity PublishAssociationEvents;
        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.PublishEntityIdentiferActivity PublishJobUpdated;
        private System.Workflow.ComponentModel.ThrowActivity ThrowAfterLogging;
        private System.Workflow.Activities.IfElseBranchActivity MessageLogExists;
        private System.Workflow.Activities.IfElseActivity DoesMessageLogExist;
        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.EnterpriseLibraryLogTextActivity LogCancellation;
        private System.Workflow.Activities.IfElseBranchActivity DepartureResponseSubTypeIsAck;
        private System.Workflow.Activities.IfElseActivity CheckDepartureResponseSubType;
        private System.Workflow.Activities.IfElseBranchActivity ReceivedMessageSubTypeIsNak;
        private System.Workflow.Activities.IfElseActivity CheckSubTypeIsNak;
        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Job.SetIsPendingDisassociationActivity ResetIsPendingDisassociation;
        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Dep.GetJobHeaderFromDepHeaderActivity GetJobHeaderFromDepHeader;
        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Printing.PrintReportActivity PrintUkctrlErrorReport;
        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Printing.GetPrintConfigurationFromDepHeaderActivity GetPrintConfigurationFromDepRecord;
        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory912.Ukctrl.UpdatePrintObjectJobReferenceFromEntityActivity UpdatePrintObjectWithJobReference;
        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory912.Ukctrl.UpdatePrintObjectUcrDetailsActivity UpdatePrintObjectDetails;
        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Printing.PopulatePrintObjectFromMessageActivity PopulatePrintObject;
        private System.Workflow.Activities.IfElseBranchActivity UkctrlErrorReportShouldBePrinted;
        private System.Workflow.Activities.IfElseActivity CheckErrorReportShouldBePrinted;
        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory912.Ukctrl.CheckPrintUkctrlErrorReportActivity CheckPrintUkctrlErrorReport;
        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Dep.GetBadgeFromDepHeaderActivity GetBadgeDetailsFromDepRecord;
        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Job.SerializableJobHeaderPropertiesActivity SerializeJobHeaderDetails;
        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Dep.DisassociateUcrAfterDepWithdrawalActivity SendDisassociationMessage;
        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Dep.UpdateDepJobTaskStatusActivity UpdateDepJobTaskStatusOnWithdrawal;
        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Dep.SetDepStateActivity UpdateStatusToDepartedInland;
        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Dep.GetUserIdFromDepHeaderActivity GetUserFromDepRecord;
        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Dep.UpdateDepJobTaskStatusActivity UpdateDepJobTaskStatusOnDeparture;
        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Dep.SetDepStateActivity UpdateDepStatusToDeparted;
        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Job.UpdateJobHeaderFinalisedStatusActivity UpdateJobHeaderFinalisedStatus;
        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.PublishGlobalNotificationActivity PublishDepStatusUpdate;
        private System.Workflow.Activities.CodeActivity StoreOriginalMessageDescription;
        private System.Workflow.ComponentModel.CancellationHandlerActivity CancellationHandler;
        private System.Workflow.ComponentModel.FaultHandlerActivity FaultHandler;
        private System.Workflow.ComponentModel.FaultHandlersActivity FaultHandlers;
        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.PublishGlobalNotificationActivity NotifyWorkflowFailure;
        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.UtilityActivities.UpdateMessageLogWithWorkflowFailureActivity UpdateMessageLogWithWorkflowFailure;
        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.EnterpriseLibraryLogExceptionActivity LogException;
        private System.Workflow.Activities.IfElseBranchActivity WithdrawalMessage;
        private System.Workflow.Activities.IfElseBranchActivity ArrivalMessage;
        private System.Workflow.Activities.IfElseActivity CheckOriginalMessageType;
        private System.Workflow.Activities.IfElseBranchActivity DepartureMessage;
        private System.Workflow.Activities.IfElseBranchActivity DisassociationMessage;
        private System.Workflow.Activities.IfElseBranchActivity UnexpectedOriginalMessageType;
        private System.Workflow.Activities.IfElseBranchActivity WithdrawalResponseSubTypeAck;
        private System.Workflow.Activities.IfElseActivity CheckWithdrawalResponseSubType;
        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory912.Ukctrl.GetOriginalMessageTypeActivity LookupOriginalMessageType;
        private System.Workflow.Activities.CodeActivity SetUkctrlSubTypeProperty;
        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.ConvertMessageLogToBusinessObjectSummaryActivity ConvertMessageLogToBusinessObjectSummary;

        public static readonly DependencyProperty DepHeaderSummaryProperty = DependencyProperty.Register(CYRETIX.Common.Utilities.GetMemberName<ReceiveUkctrlForDepHeaderHostedWorkflow>(x => x.DepHeaderSummary), typeof(CYRETIX.Sequoia.BusinessObjectModel.BusinessObjectSummary), typeof(ReceiveUkctrlForDepHeaderHostedWorkflow));
        public static readonly DependencyProperty MessageToProcessProperty = DependencyProperty.Register(CYRETIX.Common.Utilities.GetMemberName<ReceiveUkctrlForDepHeaderHostedWorkflow>(x => x.MessageToProcess), typeof(CYRETIX.Sequoia.EdiMessages.IEdiMessage), typeof(ReceiveUkctrlForDepHeaderHostedWorkflow));
        public static readonly DependencyProperty SourceGatewayProperty = DependencyProperty.Register(CYRETIX.Common.Utilities.GetMemberName<ReceiveUkctrlForDepHeaderHostedWorkflow>(x => x.SourceGateway), typeof(string), typeof(ReceiveUkctrlForDepHeaderHostedWorkflow));
        public static readonly DependencyProperty MessageLogIdProperty = DependencyProperty.Register(CYRETIX.Common.Utilities.GetMemberName<ReceiveUkctrlForDepHeaderHostedWorkflow>(x => x.MessageLogId), typeof(System.Guid), typeof(ReceiveUkctrlForDepHeaderHostedWorkflow));
    }
}
