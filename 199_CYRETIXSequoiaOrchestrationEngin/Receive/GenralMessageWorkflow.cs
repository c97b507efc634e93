/*
 * Processes a received Genral EDI message as a Windows Workflow Foundation sequence. It loads a
 * summary of the message log entry named by MessageLogId, builds a text message from that summary,
 * the converted message and the source gateway, then determines the message type. The IfElse runs
 * the first matching branch, which prints, sets the airline export fallback flag, fetches a
 * shipment, or invokes the interrogation response workflow. Activities pass data to each other
 * through ActivityBind paths, so the order in which they are added matters. On any exception the
 * fault is logged, published as a failure notification and rethrown.
 */
using System;
using System.ComponentModel.Design;
using System.Linq;
using System.Workflow.ComponentModel.Compiler;
using System.Workflow.ComponentModel.Serialization;
using System.Workflow.ComponentModel;
using System.Workflow.ComponentModel.Design;
using System.Workflow.Activities;
using System.Workflow.Activities.Rules;
using CYRETIX.Sequoia.Common.EnterpriseLibrary;
using CYRETIX.Sequoia.EdiMessages.Edifact.Directory912.Genral;
using CYRETIX.Sequoia.OrchestrationEngine.Workflows.Receive;
using CYRETIX.Sequoia.OrchestrationEngine.Workflows.Send;
using CYRETIX.Sequoia.Common.Resources;
using CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities;
using CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory912.Genral;
using CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Printing;
using CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages;

namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Receive
{
    public sealed class GenralMessageWorkflow : BaseEdiMessageWorkflow
    {
        private IfElseBranchActivity ifElseBranchActivity2;
        private ConvertMessageLogToBusinessObjectSummaryActivity ConvertMessageLogToBusinessObjectSummary;
        private PublishNotificationActivity PublishGenralFailed;
        private EnterpriseLibraryLogExceptionActivity EnterpriseLibraryLogException;
        private FaultHandlerActivity FaultHandler;
        private EnterpriseLibraryLogTextActivity LogCancellation;
        private FaultHandlersActivity FaultHandlers;
        private CancellationHandlerActivity CancellationHandler;
        private GetGenralTypeActivity GetGenralType;
        private PrintReportActivity PrintGenralReport;
        private IfElseBranchActivity IsDepInterrogationRequest;
        private IfElseBranchActivity IsPlainTextMessage;
        /// <summary>
        /// Branches are tested in the order they are added. IsDepInterrogationRequest has no
        /// condition, so it runs whenever no earlier branch matches.
        /// </summary>
        private IfElseActivity WhatTypeOfGenralMessageWasReceived;
        private InvokeWorkflowActivity InvokeInterrogationResponseWorkflow;
        private ConfigurePrintClientNameFromTextMessageActivity ConfigurePrintClientNameFromTextMessage;
        /// <summary>
        /// Rethrows the caught fault after logging and notification so the workflow still ends
        /// faulted.
        /// </summary>
        private ThrowActivity ThrowAfterLogging;
        private IfElseBranchActivity IsAirExportFallbackInvokeRevokeMessage;
        private FallbackInvokationActivity SetIsAirlineExportFallbackEnabled;
        private IfElseBranchActivity IsFallbackResponse;
        private GetShipmentFromGenralActivity getShipmentFromGenralActivity1;
        private CreateNewTextMessageActivity CreateNewTextMessage;

        /// <summary>
        /// Creates and initialises the Genral Message Workflow
        /// </summary>
        public GenralMessageWorkflow()
            : base()
        {

            InitializeComponent();

        }

        /// <summary>
        /// Gets the genral message
        /// </summary>
        public GenralMessage ConvertedMessage
        {


            get
            {
                // Returns null for a non-Genral message; Initialize rejects such messages before
                // execution.
                return this.MessageToProcess as GenralMessage;
            }
        }

        /// <summary>
        /// Override the Initialize method to check that the message to process is a Genral message
        /// </summary>
        /// <param name="provider"><see cref="IServiceProvider"/> passed in from the Server</param>
        protected override void Initialize(IServiceProvider provider)
        {
            base.Initialize(provider);

            if (MessageToProcess as GenralMessage == null)
                throw new InvalidOperationException(string.Format(WorkflowStringResources.UnsupportedMessageType, MessageToProcess.GetType(), typeof(GenralMessage)));
        }


        private void DeleteMe(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Sender and recipient addresses are swapped when bound to the interrogation workflow, so
        /// the reply is addressed back to the original sender.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode]
        private void InitializeComponent()
        {
            this.CanModifyActivities = true;
            ActivityBind activitybind1 = new ActivityBind();
            ActivityBind activitybind2 = new ActivityBind();
            ActivityBind activitybind3 = new ActivityBind();
            ActivityBind activitybind4 = new ActivityBind();
            ActivityBind activitybind5 = new ActivityBind();
            WorkflowParameterBinding workflowparameterbinding1 = new WorkflowParameterBinding();
            ActivityBind activitybind6 = new ActivityBind();
            WorkflowParameterBinding workflowparameterbinding2 = new WorkflowParameterBinding();
            ActivityBind activitybind7 = new ActivityBind();
            WorkflowParameterBinding workflowparameterbinding3 = new WorkflowParameterBinding();
            ActivityBind activitybind8 = new ActivityBind();
            WorkflowParameterBinding workflowparameterbinding4 = new WorkflowParameterBinding();
            ActivityBind activitybind9 = new ActivityBind();
            WorkflowParameterBinding workflowparameterbinding5 = new WorkflowParameterBinding();
            ActivityBind activitybind10 = new ActivityBind();
            WorkflowParameterBinding workflowparameterbinding6 = new WorkflowParameterBinding();
            ActivityBind activitybind11 = new ActivityBind();
            ActivityBind activitybind12 = new ActivityBind();
            ActivityBind activitybind13 = new ActivityBind();
            ActivityBind activitybind14 = new ActivityBind();
            ActivityBind activitybind15 = new ActivityBind();
            ActivityBind activitybind16 = new ActivityBind();
            RuleConditionReference ruleconditionreference1 = new RuleConditionReference();
            RuleConditionReference ruleconditionreference2 = new RuleConditionReference();
            RuleConditionReference ruleconditionreference3 = new RuleConditionReference();
            ActivityBind activitybind17 = new ActivityBind();
            ActivityBind activitybind18 = new ActivityBind();
            ActivityBind activitybind19 = new ActivityBind();
            ActivityBind activitybind20 = new ActivityBind();
            ActivityBind activitybind21 = new ActivityBind();
            ActivityBind activitybind22 = new ActivityBind();
            this.ThrowAfterLogging = new ThrowActivity();
            this.PublishGenralFailed = new PublishNotificationActivity();
            this.EnterpriseLibraryLogException = new EnterpriseLibraryLogExceptionActivity();
            this.InvokeInterrogationResponseWorkflow = new InvokeWorkflowActivity();
            this.getShipmentFromGenralActivity1 = new GetShipmentFromGenralActivity();
            this.SetIsAirlineExportFallbackEnabled = new FallbackInvokationActivity();
            this.PrintGenralReport = new PrintReportActivity();
            this.ConfigurePrintClientNameFromTextMessage = new ConfigurePrintClientNameFromTextMessageActivity();
            this.FaultHandler = new FaultHandlerActivity();
            this.LogCancellation = new EnterpriseLibraryLogTextActivity();
            this.IsDepInterrogationRequest = new IfElseBranchActivity();
            this.IsFallbackResponse = new IfElseBranchActivity();
            this.IsAirExportFallbackInvokeRevokeMessage = new IfElseBranchActivity();
            this.IsPlainTextMessage = new IfElseBranchActivity();
            this.FaultHandlers = new FaultHandlersActivity();
            this.CancellationHandler = new CancellationHandlerActivity();
            this.WhatTypeOfGenralMessageWasReceived = new IfElseActivity();
            this.GetGenralType = new GetGenralTypeActivity();
            this.CreateNewTextMessage = new CreateNewTextMessageActivity();
            this.ConvertMessageLogToBusinessObjectSummary = new ConvertMessageLogToBusinessObjectSummaryActivity();
            // 
            // ThrowAfterLogging
            // 
            activitybind1.Name = "FaultHandler";
            activitybind1.Path = "Fault";
            activitybind2.Name = "FaultHandler";
            activitybind2.Path = "FaultType";
            this.ThrowAfterLogging.Name = "ThrowAfterLogging";
            this.ThrowAfterLogging.SetBinding(ThrowActivity.FaultProperty, activitybind1);
            this.ThrowAfterLogging.SetBinding(ThrowActivity.FaultTypeProperty, activitybind2);
            // 
            // PublishGenralFailed
            // 
            this.PublishGenralFailed.ClientName = "Unsolicited";
            activitybind3.Name = "FaultHandler";
            activitybind3.Path = "Fault";
            this.PublishGenralFailed.EventName = "sendGenralFailed";
            this.PublishGenralFailed.Name = "PublishGenralFailed";
            this.PublishGenralFailed.SetBinding(PublishNotificationActivity.ContentToSendProperty, activitybind3);
            // 
            // EnterpriseLibraryLogException
            // 
            activitybind4.Name = "FaultHandler";
            activitybind4.Path = "Fault";
            this.EnterpriseLibraryLogException.Name = "EnterpriseLibraryLogException";
            this.EnterpriseLibraryLogException.SetBinding(EnterpriseLibraryLogExceptionActivity.ExceptionToLogProperty, activitybind4);
            // 
            // InvokeInterrogationResponseWorkflow
            // 
            this.InvokeInterrogationResponseWorkflow.Name = "InvokeInterrogationResponseWorkflow";
            activitybind5.Name = "GetGenralType";
            activitybind5.Path = "InterrogationResponseProcessUri";
            workflowparameterbinding1.ParameterName = "DestinationProcessUri";
            workflowparameterbinding1.SetBinding(WorkflowParameterBinding.ValueProperty, activitybind5);
            activitybind6.Name = "GetGenralType";
            activitybind6.Path = "TextMessageSummary";
            workflowparameterbinding2.ParameterName = "Entity";
            workflowparameterbinding2.SetBinding(WorkflowParameterBinding.ValueProperty, activitybind6);
            activitybind7.Name = "GetGenralType";
            activitybind7.Path = "Message";
            workflowparameterbinding3.ParameterName = "InterrogationMessage";
            workflowparameterbinding3.SetBinding(WorkflowParameterBinding.ValueProperty, activitybind7);
            activitybind8.Name = "GetGenralType";
            activitybind8.Path = "SenderAddress";
            workflowparameterbinding4.ParameterName = "RecipientAddress";
            workflowparameterbinding4.SetBinding(WorkflowParameterBinding.ValueProperty, activitybind8);
            activitybind9.Name = "GetGenralType";
            activitybind9.Path = "RecipientAddress";
            workflowparameterbinding5.ParameterName = "SenderAddress";
            workflowparameterbinding5.SetBinding(WorkflowParameterBinding.ValueProperty, activitybind9);
            activitybind10.Name = "GetGenralType";
            activitybind10.Path = "TypeOfGenral";
            workflowparameterbinding6.ParameterName = "TypeOfGenral";
            workflowparameterbinding6.SetBinding(WorkflowParameterBinding.ValueProperty, activitybind10);
            this.InvokeInterrogationResponseWorkflow.ParameterBindings.Add(workflowparameterbinding1);
            this.InvokeInterrogationResponseWorkflow.ParameterBindings.Add(workflowparameterbinding2);
            this.InvokeInterrogationResponseWorkflow.ParameterBindings.Add(workflowparameterbinding3);
            this.InvokeInterrogationResponseWorkflow.ParameterBindings.Add(workflowparameterbinding4);
            this.InvokeInterrogationResponseWorkflow.ParameterBindings.Add(workflowparameterbinding5);
            this.InvokeInterrogationResponseWorkflow.ParameterBindings.Add(workflowparameterbinding6);
            this.InvokeInterrogationResponseWorkflow.TargetWorkflow = typeof(GenralToInterrogatorWorkflow);
            // 
            // getShipmentFromGenralActivity1
            // 
            activitybind11.Name = "CreateNewTextMessage";
            activitybind11.Path = "SourceMessage";
            this.getShipmentFromGenralActivity1.Name = "getShipmentFromGenralActivity1";
            this.getShipmentFromGenralActivity1.SetBinding(GetShipmentFromGenralActivity.GenralMessageProperty, activitybind11);
            // 
            // SetIsAirlineExportFallbackEnabled
            // 
            activitybind12.Name = "GetGenralType";
            activitybind12.Path = "TypeOfGenral";
            this.SetIsAirlineExportFallbackEnabled.Name = "SetIsAirlineExportFallbackEnabled";
            this.SetIsAirlineExportFallbackEnabled.SetBinding(FallbackInvokationActivity.IsAirlineExportFallbackEnabledProperty, activitybind12);
            // 
            // PrintGenralReport
            // 
            this.PrintGenralReport.Author = "Auto Generated";
            activitybind13.Name = "ConfigurePrintClientNameFromTextMessage";
            activitybind13.Path = "Badge";
            this.PrintGenralReport.Name = "PrintGenralReport";
            activitybind14.Name = "CreateNewTextMessage";
            activitybind14.Path = "TextMessageSummary";
            activitybind15.Name = "ConfigurePrintClientNameFromTextMessage";
            activitybind15.Path = "PrintClientName";
            this.PrintGenralReport.ReferenceNumber = "ReferenceNumber";
            this.PrintGenralReport.ReportName = "GenralReport";
            this.PrintGenralReport.UserRole = "";
            this.PrintGenralReport.SetBinding(PrintReportActivity.ObjectToPrintProperty, activitybind14);
            this.PrintGenralReport.SetBinding(PrintReportActivity.PrintClientNameProperty, activitybind15);
            this.PrintGenralReport.SetBinding(PrintReportActivity.BadgeCodeProperty, activitybind13);
            // 
            // ConfigurePrintClientNameFromTextMessage
            // 
            activitybind16.Name = "CreateNewTextMessage";
            activitybind16.Path = "TextMessageSummary";
            this.ConfigurePrintClientNameFromTextMessage.Name = "ConfigurePrintClientNameFromTextMessage";
            this.ConfigurePrintClientNameFromTextMessage.SetBinding(ConfigurePrintClientNameFromTextMessageActivity.MessageToPrintProperty, activitybind16);
            // 
            // FaultHandler
            // 
            this.FaultHandler.Activities.Add(this.EnterpriseLibraryLogException);
            this.FaultHandler.Activities.Add(this.PublishGenralFailed);
            this.FaultHandler.Activities.Add(this.ThrowAfterLogging);
            this.FaultHandler.FaultType = typeof(System.Exception);
            this.FaultHandler.Name = "FaultHandler";
            // 
            // LogCancellation
            // 
            this.LogCancellation.LogPriority = Priority.Normal;
            this.LogCancellation.Name = "LogCancellation";
            this.LogCancellation.TextToLog = "The Genral workflow was cancelled";
            // 
            // IsDepInterrogationRequest
            // 
            this.IsDepInterrogationRequest.Activities.Add(this.InvokeInterrogationResponseWorkflow);
            this.IsDepInterrogationRequest.Name = "IsDepInterrogationRequest";
            // 
            // IsFallbackResponse
            // 
            this.IsFallbackResponse.Activities.Add(this.getShipmentFromGenralActivity1);
            ruleconditionreference1.ConditionName = "IsFallbackResponseMessage";
            this.IsFallbackResponse.Condition = ruleconditionreference1;
            this.IsFallbackResponse.Name = "IsFallbackResponse";
            // 
            // IsAirExportFallbackInvokeRevokeMessage
            // 
            this.IsAirExportFallbackInvokeRevokeMessage.Activities.Add(this.SetIsAirlineExportFallbackEnabled);
            ruleconditionreference2.ConditionName = "IsAirExportFallbackInvokeRevokeMessage";
            this.IsAirExportFallbackInvokeRevokeMessage.Condition = ruleconditionreference2;
            this.IsAirExportFallbackInvokeRevokeMessage.Name = "IsAirExportFallbackInvokeRevokeMessage";
            // 
            // IsPlainTextMessage
            // 
            this.IsPlainTextMessage.Activities.Add(this.ConfigurePrintClientNameFromTextMessage);
            this.IsPlainTextMessage.Activities.Add(this.PrintGenralReport);
            ruleconditionreference3.ConditionName = "IsMessagePlainText";
            this.IsPlainTextMessage.Condition = ruleconditionreference3;
            this.IsPlainTextMessage.Name = "IsPlainTextMessage";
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
            // WhatTypeOfGenralMessageWasReceived
            // 
            this.WhatTypeOfGenralMessageWasReceived.Activities.Add(this.IsPlainTextMessage);
            this.WhatTypeOfGenralMessageWasReceived.Activities.Add(this.IsAirExportFallbackInvokeRevokeMessage);
            this.WhatTypeOfGenralMessageWasReceived.Activities.Add(this.IsFallbackResponse);
            this.WhatTypeOfGenralMessageWasReceived.Activities.Add(this.IsDepInterrogationRequest);
            this.WhatTypeOfGenralMessageWasReceived.Name = "WhatTypeOfGenralMessageWasReceived";
            // 
            // GetGenralType
            // 
            activitybind17.Name = "ConvertMessageLogToBusinessObjectSummary";
            activitybind17.Path = "MessageLogSummary";
            this.GetGenralType.Name = "GetGenralType";
            activitybind18.Name = "CreateNewTextMessage";
            activitybind18.Path = "TextMessageSummary";
            this.GetGenralType.SetBinding(GetGenralTypeActivity.MessageLogSummaryProperty, activitybind17);
            this.GetGenralType.SetBinding(GetGenralTypeActivity.TextMessageSummaryProperty, activitybind18);
            // 
            // CreateNewTextMessage
            // 
            activitybind19.Name = "GenralMessageWorkflow";
            activitybind19.Path = "SourceGateway";
            activitybind20.Name = "ConvertMessageLogToBusinessObjectSummary";
            activitybind20.Path = "MessageLogSummary";
            this.CreateNewTextMessage.Name = "CreateNewTextMessage";
            activitybind21.Name = "GenralMessageWorkflow";
            activitybind21.Path = "ConvertedMessage";
            this.CreateNewTextMessage.SetBinding(CreateNewTextMessageActivity.GatewayNameProperty, activitybind19);
            this.CreateNewTextMessage.SetBinding(CreateNewTextMessageActivity.SourceMessageProperty, activitybind21);
            this.CreateNewTextMessage.SetBinding(CreateNewTextMessageActivity.MessageLogSummaryProperty, activitybind20);
            // 
            // ConvertMessageLogToBusinessObjectSummary
            // 
            activitybind22.Name = "GenralMessageWorkflow";
            activitybind22.Path = "MessageLogId";
            this.ConvertMessageLogToBusinessObjectSummary.Name = "ConvertMessageLogToBusinessObjectSummary";
            this.ConvertMessageLogToBusinessObjectSummary.SetBinding(ConvertMessageLogToBusinessObjectSummaryActivity.MessageLogIdProperty, activitybind22);
            // 
            // GenralMessageWorkflow
            // 
            this.Activities.Add(this.ConvertMessageLogToBusinessObjectSummary);
            this.Activities.Add(this.CreateNewTextMessage);
            this.Activities.Add(this.GetGenralType);
            this.Activities.Add(this.WhatTypeOfGenralMessageWasReceived);
            this.Activities.Add(this.CancellationHandler);
            this.Activities.Add(this.FaultHandlers);
            this.MessageGroupIdentifier = null;
            this.MessageLogId = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.MessageToProcess = null;
            this.Name = "GenralMessageWorkflow";
            this.SourceGateway = null;
            this.CanModifyActivities = false;
        }
    }
}
