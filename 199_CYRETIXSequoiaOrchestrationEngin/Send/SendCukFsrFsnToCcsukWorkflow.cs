/*
 * Builds a Windows Workflow sequence that turns the workflow's Entity into an EDI message and
 * sends it to the gateway named by DestinationProcessUri. The steps run in this order: create the
 * message and its log, fill the message using Pima sender and Ccsuk recipient codes, copy its
 * details into the log, look up the sender badge, then send. Later steps read earlier results
 * through ActivityBind paths, so reordering the steps breaks those inputs. Any exception is
 * logged, published as cukFsrFsnFail, then rethrown, while cancellation only logs a text.
 */
namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Send
{
  using System;
  using System.ComponentModel.Design;
  using System.Workflow.ComponentModel.Compiler;
  using System.Workflow.ComponentModel.Serialization;
  using System.Workflow.ComponentModel;
  using System.Workflow.ComponentModel.Design;
  using System.Workflow.Runtime;
  using System.Workflow.Activities;
  using System.Workflow.Activities.Rules;

  using CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities;
  using CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages;
  using CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.UtilityActivities;

  using CYRETIX.Sequoia.BusinessObjectModel;
  using CYRETIX.Sequoia.EdiMessages;
  using CodeLookup = CYRETIX.Sequoia.EdiMessages.CodeLookup;
  using CYRETIX.Sequoia.Common.EnterpriseLibrary;

  [System.CLSCompliant(false)]
  public sealed class SendCukFsrFsnToCcsukWorkflow : BaseBusinessObjectWorkflow
  {
    private EnterpriseLibraryLogTextActivity EnterpriseLibraryLogText;
    private CancellationHandlerActivity CancellationHandler;
    private EnterpriseLibraryLogExceptionActivity EnterpriseLibraryLogException;
    private FaultHandlerActivity FaultHandler;
    private FaultHandlersActivity FaultHandlers;
    private CreateNewMessageAndLogActivity CreateNewMessageAndLog;
    private PopulateEdiMessageFromBusinessObjectSummaryActivity PopulateEdiMessageFromBusinessObjectSummary;
    private SendMessageToGatewayActivity SendMessageToGateway;
    private UpdateOutgoingMessageLogWithMessageDetailActivity UpdateOutgoingMessageLogWithMessageDetail;
    private LookupBadgeFromPimaActivity LookupBadgeFromPima;
    /// <summary>
    /// Rethrows the caught fault with its type, so the failure still propagates after it has been
    /// logged and published.
    /// </summary>
    private ThrowActivity ThrowAfterLogging;
    private PublishGlobalNotificationActivity PublishError;

    public SendCukFsrFsnToCcsukWorkflow()
    {
      InitializeComponent();
    }

    /// <summary>
    /// Each ActivityBind finds its source by activity Name, so renaming an activity means updating
    /// every binding that names it.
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
      ActivityBind activitybind6 = new ActivityBind();
      ActivityBind activitybind7 = new ActivityBind();
      ActivityBind activitybind8 = new ActivityBind();
      ActivityBind activitybind9 = new ActivityBind();
      ActivityBind activitybind10 = new ActivityBind();
      ActivityBind activitybind11 = new ActivityBind();
      ActivityBind activitybind12 = new ActivityBind();
      ActivityBind activitybind13 = new ActivityBind();
      ActivityBind activitybind14 = new ActivityBind();
      ActivityBind activitybind15 = new ActivityBind();
      ActivityBind activitybind16 = new ActivityBind();
      ActivityBind activitybind17 = new ActivityBind();
      ActivityBind activitybind18 = new ActivityBind();
      ActivityBind activitybind19 = new ActivityBind();
      ActivityBind activitybind20 = new ActivityBind();
      ActivityBind activitybind21 = new ActivityBind();
      this.ThrowAfterLogging = new ThrowActivity();
      this.PublishError = new PublishGlobalNotificationActivity();
      this.EnterpriseLibraryLogException = new EnterpriseLibraryLogExceptionActivity();
      this.FaultHandler = new FaultHandlerActivity();
      this.EnterpriseLibraryLogText = new EnterpriseLibraryLogTextActivity();
      this.FaultHandlers = new FaultHandlersActivity();
      this.CancellationHandler = new CancellationHandlerActivity();
      this.SendMessageToGateway = new SendMessageToGatewayActivity();
      this.LookupBadgeFromPima = new LookupBadgeFromPimaActivity();
      this.UpdateOutgoingMessageLogWithMessageDetail = new UpdateOutgoingMessageLogWithMessageDetailActivity();
      this.PopulateEdiMessageFromBusinessObjectSummary = new PopulateEdiMessageFromBusinessObjectSummaryActivity();
      this.CreateNewMessageAndLog = new CreateNewMessageAndLogActivity();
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
      // PublishError
      // 
      activitybind3.Name = "FaultHandler";
      activitybind3.Path = "Fault.Message";
      this.PublishError.EventName = "cukFsrFsnFail";
      this.PublishError.Name = "PublishError";
      this.PublishError.SetBinding(PublishGlobalNotificationActivity.ContentToSendProperty, activitybind3);
      // 
      // EnterpriseLibraryLogException
      // 
      activitybind4.Name = "FaultHandler";
      activitybind4.Path = "Fault";
      this.EnterpriseLibraryLogException.Name = "EnterpriseLibraryLogException";
      this.EnterpriseLibraryLogException.SetBinding(EnterpriseLibraryLogExceptionActivity.ExceptionToLogProperty, activitybind4);
      // 
      // FaultHandler
      // 
      this.FaultHandler.Activities.Add(this.EnterpriseLibraryLogException);
      this.FaultHandler.Activities.Add(this.PublishError);
      this.FaultHandler.Activities.Add(this.ThrowAfterLogging);
      this.FaultHandler.FaultType = typeof(System.Exception);
      this.FaultHandler.Name = "FaultHandler";
      // 
      // EnterpriseLibraryLogText
      // 
      this.EnterpriseLibraryLogText.LogPriority = Priority.Normal;
      this.EnterpriseLibraryLogText.Name = "EnterpriseLibraryLogText";
      this.EnterpriseLibraryLogText.TextToLog = "The send CukFsrFsn workflow was cancelled";
      // 
      // FaultHandlers
      // 
      this.FaultHandlers.Activities.Add(this.FaultHandler);
      this.FaultHandlers.Name = "FaultHandlers";
      // 
      // CancellationHandler
      // 
      this.CancellationHandler.Activities.Add(this.EnterpriseLibraryLogText);
      this.CancellationHandler.Name = "CancellationHandler";
      // 
      // SendMessageToGateway
      // 
      activitybind5.Name = "UpdateOutgoingMessageLogWithMessageDetail";
      activitybind5.Path = "MessageToSend";
      activitybind6.Name = "SendCukFsrFsnToCcsukWorkflow";
      activitybind6.Path = "DestinationProcessUri.GatewayName";
      activitybind7.Name = "CreateNewMessageAndLog";
      activitybind7.Path = "NewMessageLog";
      activitybind8.Name = "CreateNewMessageAndLog";
      activitybind8.Path = "NewMessage";
      this.SendMessageToGateway.Name = "SendMessageToGateway";
      activitybind9.Name = "LookupBadgeFromPima";
      activitybind9.Path = "Badge";
      this.SendMessageToGateway.SetBinding(SendMessageToGatewayActivity.BuiltMessageProperty, activitybind5);
      this.SendMessageToGateway.SetBinding(SendMessageToGatewayActivity.GatewayNameProperty, activitybind6);
      this.SendMessageToGateway.SetBinding(SendMessageToGatewayActivity.MessageLogForMessageProperty, activitybind7);
      this.SendMessageToGateway.SetBinding(SendMessageToGatewayActivity.MessageToSendProperty, activitybind8);
      this.SendMessageToGateway.SetBinding(SendMessageToGatewayActivity.SenderBadgeProperty, activitybind9);
      // 
      // LookupBadgeFromPima
      // 
      this.LookupBadgeFromPima.CodeType = CodeLookup.CodeType.Pima;
      activitybind10.Name = "SendCukFsrFsnToCcsukWorkflow";
      activitybind10.Path = "DestinationProcessUri.GatewayName";
      activitybind11.Name = "CreateNewMessageAndLog";
      activitybind11.Path = "NewMessage";
      this.LookupBadgeFromPima.Name = "LookupBadgeFromPima";
      activitybind12.Name = "CreateNewMessageAndLog";
      activitybind12.Path = "NewMessage.SenderAddress";
      this.LookupBadgeFromPima.SetBinding(LookupBadgeFromPimaActivity.GatewayNameProperty, activitybind10);
      this.LookupBadgeFromPima.SetBinding(LookupBadgeFromPimaActivity.MessageProperty, activitybind11);
      this.LookupBadgeFromPima.SetBinding(LookupBadgeFromPimaActivity.PimaAddressProperty, activitybind12);
      // 
      // UpdateOutgoingMessageLogWithMessageDetail
      // 
      activitybind13.Name = "CreateNewMessageAndLog";
      activitybind13.Path = "NewMessageLog";
      this.UpdateOutgoingMessageLogWithMessageDetail.Name = "UpdateOutgoingMessageLogWithMessageDetail";
      activitybind14.Name = "CreateNewMessageAndLog";
      activitybind14.Path = "NewMessage";
      this.UpdateOutgoingMessageLogWithMessageDetail.SetBinding(UpdateOutgoingMessageLogWithMessageDetailActivity.MessageLogToPopulateProperty, activitybind13);
      this.UpdateOutgoingMessageLogWithMessageDetail.SetBinding(UpdateOutgoingMessageLogWithMessageDetailActivity.SourceMessageProperty, activitybind14);
      // 
      // PopulateEdiMessageFromBusinessObjectSummary
      // 
      activitybind15.Name = "SendCukFsrFsnToCcsukWorkflow";
      activitybind15.Path = "DestinationProcessUri.GatewayName";
      activitybind16.Name = "SendCukFsrFsnToCcsukWorkflow";
      activitybind16.Path = "Entity";
      this.PopulateEdiMessageFromBusinessObjectSummary.Name = "PopulateEdiMessageFromBusinessObjectSummary";
      activitybind17.Name = "CreateNewMessageAndLog";
      activitybind17.Path = "NewMessage";
      this.PopulateEdiMessageFromBusinessObjectSummary.RecipientCodeType = CodeLookup.CodeType.Ccsuk;
      this.PopulateEdiMessageFromBusinessObjectSummary.SenderCodeType = CodeLookup.CodeType.Pima;
      this.PopulateEdiMessageFromBusinessObjectSummary.SetBinding(PopulateEdiMessageFromBusinessObjectSummaryActivity.GatewayNameProperty, activitybind15);
      this.PopulateEdiMessageFromBusinessObjectSummary.SetBinding(PopulateEdiMessageFromBusinessObjectSummaryActivity.MessageInformationSourceProperty, activitybind16);
      this.PopulateEdiMessageFromBusinessObjectSummary.SetBinding(PopulateEdiMessageFromBusinessObjectSummaryActivity.NewMessageProperty, activitybind17);
      // 
      // CreateNewMessageAndLog
      // 
      activitybind18.Name = "SendCukFsrFsnToCcsukWorkflow";
      activitybind18.Path = "DestinationProcessUri";
      activitybind19.Name = "SendCukFsrFsnToCcsukWorkflow";
      activitybind19.Path = "Entity.Id";
      activitybind20.Name = "SendCukFsrFsnToCcsukWorkflow";
      activitybind20.Path = "Entity";
      this.CreateNewMessageAndLog.Name = "CreateNewMessageAndLog";
      activitybind21.Name = "SendCukFsrFsnToCcsukWorkflow";
      activitybind21.Path = "UserId";
      this.CreateNewMessageAndLog.SetBinding(CreateNewMessageAndLogActivity.DestinationProcessUriProperty, activitybind18);
      this.CreateNewMessageAndLog.SetBinding(CreateNewMessageAndLogActivity.EntityIdProperty, activitybind19);
      this.CreateNewMessageAndLog.SetBinding(CreateNewMessageAndLogActivity.EntitySummaryProperty, activitybind20);
      this.CreateNewMessageAndLog.SetBinding(CreateNewMessageAndLogActivity.UserIdProperty, activitybind21);
      // 
      // SendCukFsrFsnToCcsukWorkflow
      // 
      this.Activities.Add(this.CreateNewMessageAndLog);
      this.Activities.Add(this.PopulateEdiMessageFromBusinessObjectSummary);
      this.Activities.Add(this.UpdateOutgoingMessageLogWithMessageDetail);
      this.Activities.Add(this.LookupBadgeFromPima);
      this.Activities.Add(this.SendMessageToGateway);
      this.Activities.Add(this.CancellationHandler);
      this.Activities.Add(this.FaultHandlers);
      this.DestinationProcessUri = null;
      this.Entity = null;
      this.Name = "SendCukFsrFsnToCcsukWorkflow";
      this.RequestingClient = null;
      this.UserId = new System.Guid("00000000-0000-0000-0000-000000000000");
      this.CanModifyActivities = false;
    }
  }
}
