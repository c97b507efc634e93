using System;
using System.Workflow.Activities;
using System.Workflow.Activities.Rules;
using System.Workflow.ComponentModel;
using CYRETIX.Common;
using CYRETIX.Sequoia.Common.EnterpriseLibrary;
using CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities;
using CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory912.Genral;
using CYRETIX.Sequoia.BusinessObjectModel;

namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Send
{
    public sealed class GenralToInterrogatorWorkflow : BaseBusinessObjectWorkflow
    {
        public static DependencyProperty SenderAddressProperty = DependencyProperty.Register(Utilities.GetMemberName<GenralToInterrogatorWorkflow>(x => x.SenderAddress),
            typeof(string), typeof(GenralToInterrogatorWorkflow));
        public string SenderAddress
        {
            get { return ((String)(base.GetValue(GenralToInterrogatorWorkflow.SenderAddressProperty))); }
            set { base.SetValue(GenralToInterrogatorWorkflow.SenderAddressProperty, value); }
        }

        public static DependencyProperty RecipientAddressProperty = DependencyProperty.Register(Utilities.GetMemberName<GenralToInterrogatorWorkflow>(x => x.RecipientAddress),
            typeof(string), typeof(GenralToInterrogatorWorkflow));
        public string RecipientAddress
        {
            get { return ((String)(base.GetValue(GenralToInterrogatorWorkflow.RecipientAddressProperty))); }
            set { base.SetValue(GenralToInterrogatorWorkflow.RecipientAddressProperty, value); }
        }


        public static DependencyProperty InterrogationMessageProperty = DependencyProperty.Register(Utilities.GetMemberName<GenralToInterrogatorWorkflow>(x => x.InterrogationMessage),
            typeof(string), typeof(GenralToInterrogatorWorkflow));
        public string InterrogationMessage
        {
            get { return ((String)(base.GetValue(GenralToInterrogatorWorkflow.InterrogationMessageProperty))); }
            set { base.SetValue(GenralToInterrogatorWorkflow.InterrogationMessageProperty, value); }
        }

        public static DependencyProperty TypeOfGenralProperty = DependencyProperty.Register(Utilities.GetMemberName<GenralToInterrogatorWorkflow>(x => x.TypeOfGenral), 
            typeof(GenralType), typeof(GenralToInterrogatorWorkflow));
        public GenralType TypeOfGenral
        {
            get { return ((GenralType)(base.GetValue(GenralToInterrogatorWorkflow.TypeOfGenralProperty))); }
            set { base.SetValue(GenralToInterrogatorWorkflow.TypeOfGenralProperty, value); }
        }

        private int m_ResponseMessageIndex;

        private ThrowActivity ThrowAfterLogging;
        private FaultHandlersActivity faultHandlersActivity2;
        private FaultHandlersActivity faultHandlersActivity1;
        private CancellationHandlerActivity CancellationHandler;
        private EnterpriseLibraryLogTextActivity LogCancellation;
        private PublishNotificationActivity PublishSendErtsReceiptToCcsukFailed;
        private EnterpriseLibraryLogExceptionActivity EnterpriseLibraryLogException;
        private FaultHandlerActivity FaultHandler;
        private InvokeWorkflowActivity KickOffDepResponseWorkflow;
        private WhileActivity WhileResponseMessagetoSend;
        private IfElseBranchActivity UnexpectedMessage;
        private IfElseBranchActivity MessageIsInterrogation;
        private IfElseActivity IsMessageInterrogation;
        private EnterpriseLibraryLogTextActivity LogUnexpectedMessageType;
        private EnterpriseLibraryLogTextActivity LogNoResponseGenerated;
        private IfElseBranchActivity NoResponseGenerated;
        private IfElseBranchActivity ResponseMessageGenerated;
        private IfElseActivity WasResponseMessageGenerated;
        private GetInterrogationResponseActivity GetInterrogationResponse;


        public GenralToInterrogatorWorkflow()
        {
            InitializeComponent();
        }

        public string CurrentResponseMessage { get; private set; }
        private void ProcessNextSubordinateRecord(object sender, ConditionalEventArgs e)
        {
            e.Result = ProcessNextSubordinateRecord();
        }

        private bool ProcessNextSubordinateRecord()
        {
            if (m_ResponseMessageIndex == GetInterrogationResponse.InterrogationResponseMessages.Length) return false;

            CurrentResponseMessage = GetInterrogationResponse.InterrogationResponseMessages[m_ResponseMessageIndex];
            m_ResponseMessageIndex++;
       

            return true;
        }

        [System.Diagnostics.DebuggerNonUserCode]
        [System.CodeDom.Compiler.GeneratedCode("", "")]
        private void InitializeComponent()
        {
            this.CanModifyActivities = true;
            ActivityBind destinationProcessUriBind = new ActivityBind();
            WorkflowParameterBinding destinationProcessUriParameter = new WorkflowParameterBinding();
            ActivityBind entityBind = new ActivityBind();
            WorkflowParameterBinding entityParameter = new WorkflowParameterBinding();
            ActivityBind recipientAddressBind = new ActivityBind();
            WorkflowParameterBinding recipientAddressParameter = new WorkflowParameterBinding();
            ActivityBind requestingClientBind = new ActivityBind();
            WorkflowParameterBinding requestingClientParameter = new WorkflowParameterBinding();
            ActivityBind responseMessageBind = new ActivityBind();
            WorkflowParameterBinding responseMessageParameter = new WorkflowParameterBinding();
            ActivityBind senderAddressBind = new ActivityBind();
            WorkflowParameterBinding senderAddressParameter = new WorkflowParameterBinding();
            ActivityBind userIdBind = new ActivityBind();
            WorkflowParameterBinding userIdParameter = new WorkflowParameterBinding();
            CodeCondition nextResponseCondition = new CodeCondition();
            RuleConditionReference responseExistsCondition = new RuleConditionReference();
            ActivityBind throwFaultBind = new ActivityBind();
            ActivityBind throwFaultTypeBind = new ActivityBind();
            ActivityBind failedClientNameBind = new ActivityBind();
            ActivityBind failedContentBind = new ActivityBind();
            ActivityBind exceptionToLogBind = new ActivityBind();
            ActivityBind gatewayBind = new ActivityBind();
            ActivityBind interrogationMessageBind = new ActivityBind();
            ActivityBind senderBind = new ActivityBind();
            ActivityBind typeOfGenralBind = new ActivityBind();
            RuleConditionReference isInterrogationCondition = new RuleConditionReference();
            this.KickOffDepResponseWorkflow = new InvokeWorkflowActivity();
            this.LogNoResponseGenerated = new EnterpriseLibraryLogTextActivity();
            this.faultHandlersActivity2 = new FaultHandlersActivity();
            this.WhileResponseMessagetoSend = new WhileActivity();
            this.NoResponseGenerated = new IfElseBranchActivity();
            this.ResponseMessageGenerated = new IfElseBranchActivity();
            this.ThrowAfterLogging = new ThrowActivity();
            this.PublishSendErtsReceiptToCcsukFailed = new PublishNotificationActivity();
            this.EnterpriseLibraryLogException = new EnterpriseLibraryLogExceptionActivity();
            this.LogUnexpectedMessageType = new EnterpriseLibraryLogTextActivity();
            this.WasResponseMessageGenerated = new IfElseActivity();
            this.GetInterrogationResponse = new GetInterrogationResponseActivity();
            this.FaultHandler = new FaultHandlerActivity();
            this.LogCancellation = new EnterpriseLibraryLogTextActivity();
            this.UnexpectedMessage = new IfElseBranchActivity();
            this.MessageIsInterrogation = new IfElseBranchActivity();
            this.faultHandlersActivity1 = new FaultHandlersActivity();
            this.CancellationHandler = new CancellationHandlerActivity();
            this.IsMessageInterrogation = new IfElseActivity();
            // 
            // KickOffDepResponseWorkflow
            // 
            this.KickOffDepResponseWorkflow.Description = "Seperated out functionality into another workflow as binding problems occur in while loop";
            this.KickOffDepResponseWorkflow.Name = "KickOffDepResponseWorkflow";
            destinationProcessUriBind.Name = "GenralToInterrogatorWorkflow";
            destinationProcessUriBind.Path = "DestinationProcessUri";
            destinationProcessUriParameter.ParameterName = "DestinationProcessUri";
            destinationProcessUriParameter.SetBinding(WorkflowParameterBinding.ValueProperty, destinationProcessUriBind);
            entityBind.Name = "GenralToInterrogatorWorkflow";
            entityBind.Path = "Entity";
            entityParameter.ParameterName = "Entity";
            entityParameter.SetBinding(WorkflowParameterBinding.ValueProperty, entityBind);
            recipientAddressBind.Name = "GenralToInterrogatorWorkflow";
            recipientAddressBind.Path = "RecipientAddress";
            recipientAddressParameter.ParameterName = "RecipientAddress";
            recipientAddressParameter.SetBinding(WorkflowParameterBinding.ValueProperty, recipientAddressBind);
            requestingClientBind.Name = "GenralToInterrogatorWorkflow";
            requestingClientBind.Path = "RequestingClient";
            requestingClientParameter.ParameterName = "RequestingClient";
            requestingClientParameter.SetBinding(WorkflowParameterBinding.ValueProperty, requestingClientBind);
            responseMessageBind.Name = "GenralToInterrogatorWorkflow";
            responseMessageBind.Path = "CurrentResponseMessage";
            responseMessageParameter.ParameterName = "ResponseMessage";
            responseMessageParameter.SetBinding(WorkflowParameterBinding.ValueProperty, responseMessageBind);
            senderAddressBind.Name = "GenralToInterrogatorWorkflow";
            senderAddressBind.Path = "SenderAddress";
            senderAddressParameter.ParameterName = "SenderAddress";
            senderAddressParameter.SetBinding(WorkflowParameterBinding.ValueProperty, senderAddressBind);
            userIdBind.Name = "GenralToInterrogatorWorkflow";
            userIdBind.Path = "UserId";
            userIdParameter.ParameterName = "UserId";
            userIdParameter.SetBinding(WorkflowParameterBinding.ValueProperty, userIdBind);
            this.KickOffDepResponseWorkflow.ParameterBindings.Add(destinationProcessUriParameter);
            this.KickOffDepResponseWorkflow.ParameterBindings.Add(entityParameter);
            this.KickOffDepResponseWorkflow.ParameterBindings.Add(recipientAddressParameter);
            this.KickOffDepResponseWorkflow.ParameterBindings.Add(requestingClientParameter);
            this.KickOffDepResponseWorkflow.ParameterBindings.Add(responseMessageParameter);
            this.KickOffDepResponseWorkflow.ParameterBindings.Add(senderAddressParameter);
            this.KickOffDepResponseWorkflow.ParameterBindings.Add(userIdParameter);
            this.KickOffDepResponseWorkflow.TargetWorkflow = typeof(DepResponseWorkflow);
            // 
            // LogNoResponseGenerated
            // 
            this.LogNoResponseGenerated.LogPriority = Priority.Lowest;
            this.LogNoResponseGenerated.Name = "LogNoResponseGenerated";
            this.LogNoResponseGenerated.TextToLog = "DEP Interrogation Did not generate a response to an interrogation message";
            // 
            // faultHandlersActivity2
            // 
            this.faultHandlersActivity2.Name = "faultHandlersActivity2";
            // 
            // WhileResponseMessagetoSend
            // 
            this.WhileResponseMessagetoSend.Activities.Add(this.KickOffDepResponseWorkflow);
            nextResponseCondition.Condition += new EventHandler<ConditionalEventArgs>(this.ProcessNextSubordinateRecord);
            this.WhileResponseMessagetoSend.Condition = nextResponseCondition;
            this.WhileResponseMessagetoSend.Name = "WhileResponseMessagetoSend";
            // 
            // NoResponseGenerated
            // 
            this.NoResponseGenerated.Activities.Add(this.LogNoResponseGenerated);
            this.NoResponseGenerated.Name = "NoResponseGenerated";
            // 
            // ResponseMessageGenerated
            // 
            this.ResponseMessageGenerated.Activities.Add(this.WhileResponseMessagetoSend);
            this.ResponseMessageGenerated.Activities.Add(this.faultHandlersActivity2);
            responseExistsCondition.ConditionName = "DoesResponseMessageExist";
            this.ResponseMessageGenerated.Condition = responseExistsCondition;
            this.ResponseMessageGenerated.Name = "ResponseMessageGenerated";
            // 
            // ThrowAfterLogging
            // 
            throwFaultBind.Name = "FaultHandler";
            throwFaultBind.Path = "Fault";
            throwFaultTypeBind.Name = "FaultHandler";
            throwFaultTypeBind.Path = "FaultType";
            this.ThrowAfterLogging.Name = "ThrowAfterLogging";
            this.ThrowAfterLogging.SetBinding(ThrowActivity.FaultProperty, throwFaultBind);
            this.ThrowAfterLogging.SetBinding(ThrowActivity.FaultTypeProperty, throwFaultTypeBind);
            // 
            // PublishSendErtsReceiptToCcsukFailed
            // 
            failedClientNameBind.Name = "GenralToInterrogatorWorkflow";
            failedClientNameBind.Path = "RequestingClient";
            failedContentBind.Name = "FaultHandler";
            failedContentBind.Path = "Fault";
            this.PublishSendErtsReceiptToCcsukFailed.EventName = "genralToInterrogatorWorkflowFailed";
            this.PublishSendErtsReceiptToCcsukFailed.Name = "PublishSendErtsReceiptToCcsukFailed";
            this.PublishSendErtsReceiptToCcsukFailed.SetBinding(PublishNotificationActivity.ClientNameProperty, failedClientNameBind);
            this.PublishSendErtsReceiptToCcsukFailed.SetBinding(PublishNotificationActivity.ContentToSendProperty, failedContentBind);
            // 
            // EnterpriseLibraryLogException
            // 
            exceptionToLogBind.Name = "FaultHandler";
            exceptionToLogBind.Path = "Fault";
            this.EnterpriseLibraryLogException.Name = "EnterpriseLibraryLogException";
            this.EnterpriseLibraryLogException.SetBinding(EnterpriseLibraryLogExceptionActivity.ExceptionToLogProperty, exceptionToLogBind);
            // 
            // LogUnexpectedMessageType
            // 
            this.LogUnexpectedMessageType.LogPriority = Priority.Highest;
            this.LogUnexpectedMessageType.Name = "LogUnexpectedMessageType";
            this.LogUnexpectedMessageType.TextToLog = "DEP Interrogation workflow invoked with unexpected message type";
            // 
            // WasResponseMessageGenerated
            // 
            this.WasResponseMessageGenerated.Activities.Add(this.ResponseMessageGenerated);
            this.WasResponseMessageGenerated.Activities.Add(this.NoResponseGenerated);
            this.WasResponseMessageGenerated.Name = "WasResponseMessageGenerated";
            // 
            // GetInterrogationResponse
            // 
            gatewayBind.Name = "GenralToInterrogatorWorkflow";
            gatewayBind.Path = "DestinationProcessUri.GatewayName";
            interrogationMessageBind.Name = "GenralToInterrogatorWorkflow";
            interrogationMessageBind.Path = "InterrogationMessage";
            this.GetInterrogationResponse.Name = "GetInterrogationResponse";
            senderBind.Name = "GenralToInterrogatorWorkflow";
            senderBind.Path = "SenderAddress";
            typeOfGenralBind.Name = "GenralToInterrogatorWorkflow";
            typeOfGenralBind.Path = "TypeOfGenral";
            this.GetInterrogationResponse.SetBinding(GetInterrogationResponseActivity.TypeOfGenralProperty, typeOfGenralBind);
            this.GetInterrogationResponse.SetBinding(GetInterrogationResponseActivity.GatewayProperty, gatewayBind);
            this.GetInterrogationResponse.SetBinding(GetInterrogationResponseActivity.SenderProperty, senderBind);
            this.GetInterrogationResponse.SetBinding(GetInterrogationResponseActivity.InterrogationMessageProperty, interrogationMessageBind);
            // 
            // FaultHandler
            // 
            this.FaultHandler.Activities.Add(this.EnterpriseLibraryLogException);
            this.FaultHandler.Activities.Add(this.PublishSendErtsReceiptToCcsukFailed);
            this.FaultHandler.Activities.Add(this.ThrowAfterLogging);
            this.FaultHandler.FaultType = typeof(Exception);
            this.FaultHandler.Name = "FaultHandler";
            // 
            // LogCancellation
            // 
            this.LogCancellation.LogPriority = Priority.Highest;
            this.LogCancellation.Name = "LogCancellation";
            this.LogCancellation.TextToLog = "The genralToInterrogator workflowwas cancelled";
            // 
            // UnexpectedMessage
            // 
            this.UnexpectedMessage.Activities.Add(this.LogUnexpectedMessageType);
            this.UnexpectedMessage.Name = "UnexpectedMessage";
            // 
            // MessageIsInterrogation
            // 
            this.MessageIsInterrogation.Activities.Add(this.GetInterrogationResponse);
            this.MessageIsInterrogation.Activities.Add(this.WasResponseMessageGenerated);
            isInterrogationCondition.ConditionName = "CheckIfMessageIsInterrogation";
            this.MessageIsInterrogation.Condition = isInterrogationCondition;
            this.MessageIsInterrogation.Name = "MessageIsInterrogation";
            // 
            // faultHandlersActivity1
            // 
            this.faultHandlersActivity1.Activities.Add(this.FaultHandler);
            this.faultHandlersActivity1.Name = "faultHandlersActivity1";
            // 
            // CancellationHandler
            // 
            this.CancellationHandler.Activities.Add(this.LogCancellation);
            this.CancellationHandler.Name = "CancellationHandler";
            // 
            // IsMessageInterrogation
            // 
            this.IsMessageInterrogation.Activities.Add(this.MessageIsInterrogation);
            this.IsMessageInterrogation.Activities.Add(this.UnexpectedMessage);
            this.IsMessageInterrogation.Name = "IsMessageInterrogation";
            // 
            // GenralToInterrogatorWorkflow
            // 
            this.Activities.Add(this.IsMessageInterrogation);
            this.Activities.Add(this.CancellationHandler);
            this.Activities.Add(this.faultHandlersActivity1);
            this.DestinationProcessUri = null;
            this.Entity = null;
            this.Name = "GenralToInterrogatorWorkflow";
            this.RequestingClient = null;
            this.UserId = Guid.Empty;
            this.CanModifyActivities = false;
        }
    }
}
