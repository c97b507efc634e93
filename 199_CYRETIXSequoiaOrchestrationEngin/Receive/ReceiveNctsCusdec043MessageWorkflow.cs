using System;
using System.ComponentModel.Design;
using System.Workflow.Activities;
using System.Workflow.ComponentModel;
using CYRETIX.Sequoia.OrchestrationEngine.Common;
using CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities;
using CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages;
using CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory96B;
using CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Ncts;
using CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Printing;

namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Receive
{
  public sealed class ReceiveNctsCusdec043MessageWorkflow : BaseEdiMessageWorkflow
  {
    public ReceiveNctsCusdec043MessageWorkflow()
    {
      InitializeComponent();
    }

    #region Activity declarations

    private FaultHandlersActivity FaultHandlersActivity;
    private PublishNctsMovementStatusContentActivity PublishNctsMovementStatusContentActivity;
    private GetMovementReferenceFromCusdecMessageActivity GetMovementReferenceFromCusdecMessage;
    private SetNctsStatusOnMovementActivity SetUnloadingPermissionGrantedStatusOnMovement;
    private PublishGlobalNotificationActivity PublishNctsMovementUpdate;
    private FindNctsArrivalAndMovementFromMrnActivity FindNctsArrivalAndMovementFromMrn;
    private SetNctsArrivalStatusActivity SetUnloadingPermissionGrantedStatusOnArrival;
    private PublishGlobalNotificationActivity PublishNctsArrivalUpdate;
    private FaultHandlerActivity FaultHandler;
    private PublishGlobalNotificationActivity PublishErrorNotification;
    private EnterpriseLibraryLogExceptionActivity EnterpriseLibraryLogException;
    private FaultHandlersActivity faultHandlersActivity1;
    private UpdateDeclarationAndMovementActivity UpdateDeclarationAndMovement;
    private ThrowActivity ThrowAfterLogging;
    private PrintUnloadingPermissionReportActivity PrintUnloadingPermissionReport;
    private GetPrintConfigurationFromNctsDeclarationActivity GetPrintConfigurationFromNctsDeclaration;
    private RecordNctsStatusChangedActivity RecordNctsStatusChanged;
    private PublishNctsMovementStatusContentActivity PublishNctsMovementStatusContent;
    private ConvertMessageLogToBusinessObjectSummaryActivity ConvertMessageLogToBusinessObjectSummary;

    #endregion

    /// <summary>
    /// Visual Studio designer generated code - do not modify
    /// </summary>
    [System.Diagnostics.DebuggerNonUserCode]
    [System.CodeDom.Compiler.GeneratedCode("", "") ]
    private void InitializeComponent()
    {
      this.CanModifyActivities = true;
      System.Workflow.ComponentModel.ActivityBind activitybind1 = new System.Workflow.ComponentModel.ActivityBind();
      activitybind1.Name = "FaultHandler";
      activitybind1.Path = "Fault";
      System.Workflow.ComponentModel.ActivityBind activitybind2 = new System.Workflow.ComponentModel.ActivityBind();
      activitybind2.Name = "FaultHandler";
      activitybind2.Path = "FaultType";
      this.ThrowAfterLogging = new System.Workflow.ComponentModel.ThrowActivity();
      System.Workflow.ComponentModel.ActivityBind activitybind3 = new System.Workflow.ComponentModel.ActivityBind();
      activitybind3.Name = "FaultHandler";
      activitybind3.Path = "Fault.Message";
      this.PublishErrorNotification = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.PublishGlobalNotificationActivity();
      this.EnterpriseLibraryLogException = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.EnterpriseLibraryLogExceptionActivity();
      System.Workflow.ComponentModel.ActivityBind activitybind4 = new System.Workflow.ComponentModel.ActivityBind();
      activitybind4.Name = "FaultHandler";
      activitybind4.Path = "Fault";
      this.FaultHandler = new System.Workflow.ComponentModel.FaultHandlerActivity();
      this.faultHandlersActivity1 = new System.Workflow.ComponentModel.FaultHandlersActivity();
      System.Workflow.ComponentModel.ActivityBind activitybind5 = new System.Workflow.ComponentModel.ActivityBind();
      activitybind5.Name = "FindNctsArrivalAndMovementFromMrn";
      activitybind5.Path = "NctsMovementSummary";
      this.PublishNctsMovementUpdate = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.PublishGlobalNotificationActivity();
      System.Workflow.ComponentModel.ActivityBind activitybind6 = new System.Workflow.ComponentModel.ActivityBind();
      activitybind6.Name = "FindNctsArrivalAndMovementFromMrn";
      activitybind6.Path = "NctsMovementSummary";
      this.PublishNctsMovementStatusContent = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory96B.PublishNctsMovementStatusContentActivity();
      this.RecordNctsStatusChanged = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Ncts.RecordNctsStatusChangedActivity();
      System.Workflow.ComponentModel.ActivityBind activitybind7 = new System.Workflow.ComponentModel.ActivityBind();
      activitybind7.Name = "FindNctsArrivalAndMovementFromMrn";
      activitybind7.Path = "NctsMovementSummary.Id";
      this.PublishNctsArrivalUpdate = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.PublishGlobalNotificationActivity();
      System.Workflow.ComponentModel.ActivityBind activitybind8 = new System.Workflow.ComponentModel.ActivityBind();
      activitybind8.Name = "FindNctsArrivalAndMovementFromMrn";
      activitybind8.Path = "NctsArrivalSummary";
      this.PrintUnloadingPermissionReport = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Ncts.PrintUnloadingPermissionReportActivity();
      System.Workflow.ComponentModel.ActivityBind activitybind9 = new System.Workflow.ComponentModel.ActivityBind();
      activitybind9.Name = "GetPrintConfigurationFromNctsDeclaration";
      activitybind9.Path = "Name";
      System.Workflow.ComponentModel.ActivityBind activitybind10 = new System.Workflow.ComponentModel.ActivityBind();
      activitybind10.Name = "GetPrintConfigurationFromNctsDeclaration";
      activitybind10.Path = "Badge";
      System.Workflow.ComponentModel.ActivityBind activitybind11 = new System.Workflow.ComponentModel.ActivityBind();
      activitybind11.Name = "UpdateDeclarationAndMovement";
      activitybind11.Path = "NctsDeclarationBusinessObjectSummary";
      System.Workflow.ComponentModel.ActivityBind activitybind12 = new System.Workflow.ComponentModel.ActivityBind();
      activitybind12.Name = "GetPrintConfigurationFromNctsDeclaration";
      activitybind12.Path = "PrintClientName";
      System.Workflow.ComponentModel.ActivityBind activitybind13 = new System.Workflow.ComponentModel.ActivityBind();
      activitybind13.Name = "GetPrintConfigurationFromNctsDeclaration";
      activitybind13.Path = "UserRole";
      this.GetPrintConfigurationFromNctsDeclaration = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Printing.GetPrintConfigurationFromNctsDeclarationActivity();
      System.Workflow.ComponentModel.ActivityBind activitybind14 = new System.Workflow.ComponentModel.ActivityBind();
      activitybind14.Name = "UpdateDeclarationAndMovement";
      activitybind14.Path = "NctsDeclarationBusinessObjectSummary";
      this.SetUnloadingPermissionGrantedStatusOnMovement = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Ncts.SetNctsStatusOnMovementActivity();
      System.Workflow.ComponentModel.ActivityBind activitybind15 = new System.Workflow.ComponentModel.ActivityBind();
      activitybind15.Name = "FindNctsArrivalAndMovementFromMrn";
      activitybind15.Path = "NctsMovementSummary";
      this.SetUnloadingPermissionGrantedStatusOnArrival = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Ncts.SetNctsArrivalStatusActivity();
      System.Workflow.ComponentModel.ActivityBind activitybind16 = new System.Workflow.ComponentModel.ActivityBind();
      activitybind16.Name = "FindNctsArrivalAndMovementFromMrn";
      activitybind16.Path = "NctsArrivalSummary";
      this.UpdateDeclarationAndMovement = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Ncts.UpdateDeclarationAndMovementActivity();
      System.Workflow.ComponentModel.ActivityBind activitybind17 = new System.Workflow.ComponentModel.ActivityBind();
      activitybind17.Name = "ReceiveNctsCusdec043MessageWorkflow";
      activitybind17.Path = "SourceGateway";
      System.Workflow.ComponentModel.ActivityBind activitybind18 = new System.Workflow.ComponentModel.ActivityBind();
      activitybind18.Name = "FindNctsArrivalAndMovementFromMrn";
      activitybind18.Path = "NctsMovementSummary";
      System.Workflow.ComponentModel.ActivityBind activitybind19 = new System.Workflow.ComponentModel.ActivityBind();
      activitybind19.Name = "ReceiveNctsCusdec043MessageWorkflow";
      activitybind19.Path = "MessageToProcess";
      this.FindNctsArrivalAndMovementFromMrn = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Ncts.FindNctsArrivalAndMovementFromMrnActivity();
      System.Workflow.ComponentModel.ActivityBind activitybind20 = new System.Workflow.ComponentModel.ActivityBind();
      activitybind20.Name = "GetMovementReferenceFromCusdecMessage";
      activitybind20.Path = "MovementReferenceNumber";
      this.GetMovementReferenceFromCusdecMessage = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory96B.GetMovementReferenceFromCusdecMessageActivity();
      System.Workflow.ComponentModel.ActivityBind activitybind21 = new System.Workflow.ComponentModel.ActivityBind();
      activitybind21.Name = "ReceiveNctsCusdec043MessageWorkflow";
      activitybind21.Path = "MessageToProcess";
      this.ConvertMessageLogToBusinessObjectSummary = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.ConvertMessageLogToBusinessObjectSummaryActivity();
      System.Workflow.ComponentModel.ActivityBind activitybind22 = new System.Workflow.ComponentModel.ActivityBind();
      activitybind22.Name = "ReceiveNctsCusdec043MessageWorkflow";
      activitybind22.Path = "MessageLogId";
      //
      // ThrowAfterLogging
      //
      this.ThrowAfterLogging.Name = "ThrowAfterLogging";
      this.ThrowAfterLogging.SetBinding(System.Workflow.ComponentModel.ThrowActivity.FaultProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind1)));
      this.ThrowAfterLogging.SetBinding(System.Workflow.ComponentModel.ThrowActivity.FaultTypeProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind2)));
      //
      // PublishErrorNotification
      //
      this.PublishErrorNotification.Name = "PublishErrorNotification";
      this.PublishErrorNotification.EventName = "cusres043Failed";
      this.PublishErrorNotification.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.PublishGlobalNotificationActivity.ContentToSendProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind3)));
      //
      // EnterpriseLibraryLogException
      //
      this.EnterpriseLibraryLogException.Name = "EnterpriseLibraryLogException";
      this.EnterpriseLibraryLogException.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.EnterpriseLibraryLogExceptionActivity.ExceptionToLogProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind4)));
      //
      // FaultHandler
      //
      this.FaultHandler.Activities.Add(this.EnterpriseLibraryLogException);
      this.FaultHandler.Activities.Add(this.PublishErrorNotification);
      this.FaultHandler.Activities.Add(this.ThrowAfterLogging);
      this.FaultHandler.FaultType = typeof(System.Exception);
      this.FaultHandler.Name = "FaultHandler";
      //
      // faultHandlersActivity1
      //
      this.faultHandlersActivity1.Activities.Add(this.FaultHandler);
      this.faultHandlersActivity1.Name = "faultHandlersActivity1";
      //
      // PublishNctsMovementUpdate
      //
      this.PublishNctsMovementUpdate.Name = "PublishNctsMovementUpdate";
      this.PublishNctsMovementUpdate.EventName = "nctsMovementStatusChanged";
      this.PublishNctsMovementUpdate.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.PublishGlobalNotificationActivity.ContentToSendProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind5)));
      //
      // PublishNctsMovementStatusContent
      //
      this.PublishNctsMovementStatusContent.Name = "PublishNctsMovementStatusContent";
      this.PublishNctsMovementStatusContent.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory96B.PublishNctsMovementStatusContentActivity.NctsMovementSummaryProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind6)));
      //
      // RecordNctsStatusChanged
      //
      this.RecordNctsStatusChanged.Details = "IE043 Message Received";
      this.RecordNctsStatusChanged.Name = "RecordNctsStatusChanged";
      this.RecordNctsStatusChanged.Status = "Unloading Permission Granted";
      this.RecordNctsStatusChanged.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Ncts.RecordNctsStatusChangedActivity.MovementIdProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind7)));
      //
      // PublishNctsArrivalUpdate
      //
      this.PublishNctsArrivalUpdate.Name = "PublishNctsArrivalUpdate";
      this.PublishNctsArrivalUpdate.EventName = "nctsArrivalStatusChanged";
      this.PublishNctsArrivalUpdate.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.PublishGlobalNotificationActivity.ContentToSendProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind8)));
      //
      // PrintUnloadingPermissionReport
      //
      this.PrintUnloadingPermissionReport.ReferenceNumber = "A";
      this.PrintUnloadingPermissionReport.LoiReportName = "UnloadingPermissionItemReport";
      this.PrintUnloadingPermissionReport.Name = "PrintUnloadingPermissionReport";
      this.PrintUnloadingPermissionReport.ObjectToPrint = null;
      this.PrintUnloadingPermissionReport.ReportName = "UnloadingPermissionReport";
      this.PrintUnloadingPermissionReport.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Ncts.PrintUnloadingPermissionReportActivity.AuthorProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind9)));
      this.PrintUnloadingPermissionReport.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Ncts.PrintUnloadingPermissionReportActivity.BadgeCodeProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind10)));
      this.PrintUnloadingPermissionReport.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Ncts.PrintUnloadingPermissionReportActivity.NctsDeclarationBusinessObjectSummaryProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind11)));
      this.PrintUnloadingPermissionReport.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Ncts.PrintUnloadingPermissionReportActivity.PrintClientNameProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind12)));
      this.PrintUnloadingPermissionReport.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Ncts.PrintUnloadingPermissionReportActivity.UserRoleProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind13)));
      //
      // GetPrintConfigurationFromNctsDeclaration
      //
      this.GetPrintConfigurationFromNctsDeclaration.Name = "GetPrintConfigurationFromNctsDeclaration";
      this.GetPrintConfigurationFromNctsDeclaration.UserId = new System.Guid("00000000-0000-0000-0000-000000000000");
      this.GetPrintConfigurationFromNctsDeclaration.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Printing.GetPrintConfigurationFromNctsDeclarationActivity.NctsDeclarationBusinessObjectSummaryProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind14)));
      //
      // SetUnloadingPermissionGrantedStatusOnMovement
      //
      this.SetUnloadingPermissionGrantedStatusOnMovement.NctsStatusEnum = CYRETIX.Sequoia.DirectDataAccess.NctsStatusEnum.UnloadingPermissionGranted;
      this.SetUnloadingPermissionGrantedStatusOnMovement.Name = "SetUnloadingPermissionGrantedStatusOnMovement";
      this.SetUnloadingPermissionGrantedStatusOnMovement.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Ncts.SetNctsStatusOnMovementActivity.NctsMovementSummaryProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind15)));
      //
      // SetUnloadingPermissionGrantedStatusOnArrival
      //
      this.SetUnloadingPermissionGrantedStatusOnArrival.NctsArrivalStatusEnum = CYRETIX.Sequoia.DirectDataAccess.ArrivalStatusEnum.UnloadingPermissionGranted;
      this.SetUnloadingPermissionGrantedStatusOnArrival.Name = "SetUnloadingPermissionGrantedStatusOnArrival";
      this.SetUnloadingPermissionGrantedStatusOnArrival.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Ncts.SetNctsArrivalStatusActivity.NctsArrivalSummaryProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind16)));
      //
      // UpdateDeclarationAndMovement
      //
      this.UpdateDeclarationAndMovement.Name = "UpdateDeclarationAndMovement";
      this.UpdateDeclarationAndMovement.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Ncts.UpdateDeclarationAndMovementActivity.GatewayNameProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind17)));
      this.UpdateDeclarationAndMovement.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Ncts.UpdateDeclarationAndMovementActivity.NctsMovementSummaryProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind18)));
      this.UpdateDeclarationAndMovement.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Ncts.UpdateDeclarationAndMovementActivity.SourceMessageProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind19)));
      //
      // FindNctsArrivalAndMovementFromMrn
      //
      this.FindNctsArrivalAndMovementFromMrn.Name = "FindNctsArrivalAndMovementFromMrn";
      this.FindNctsArrivalAndMovementFromMrn.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Ncts.FindNctsArrivalAndMovementFromMrnActivity.MovementReferenceNumberProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind20)));
      //
      // GetMovementReferenceFromCusdecMessage
      //
      this.GetMovementReferenceFromCusdecMessage.Name = "GetMovementReferenceFromCusdecMessage";
      this.GetMovementReferenceFromCusdecMessage.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory96B.GetMovementReferenceFromCusdecMessageActivity.SourceMessageProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind21)));
      //
      // ConvertMessageLogToBusinessObjectSummary
      //
      this.ConvertMessageLogToBusinessObjectSummary.Name = "ConvertMessageLogToBusinessObjectSummary";
      this.ConvertMessageLogToBusinessObjectSummary.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.ConvertMessageLogToBusinessObjectSummaryActivity.MessageLogIdProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind22)));
      //
      // ReceiveNctsCusdec043MessageWorkflow
      //
      this.Activities.Add(this.ConvertMessageLogToBusinessObjectSummary);
      this.Activities.Add(this.GetMovementReferenceFromCusdecMessage);
      this.Activities.Add(this.FindNctsArrivalAndMovementFromMrn);
      this.Activities.Add(this.UpdateDeclarationAndMovement);
      this.Activities.Add(this.SetUnloadingPermissionGrantedStatusOnArrival);
      this.Activities.Add(this.SetUnloadingPermissionGrantedStatusOnMovement);
      this.Activities.Add(this.GetPrintConfigurationFromNctsDeclaration);
      this.Activities.Add(this.PrintUnloadingPermissionReport);
      this.Activities.Add(this.PublishNctsArrivalUpdate);
      this.Activities.Add(this.RecordNctsStatusChanged);
      this.Activities.Add(this.PublishNctsMovementStatusContent);
      this.Activities.Add(this.PublishNctsMovementUpdate);
      this.Activities.Add(this.faultHandlersActivity1);
      this.MessageGroupIdentifier = null;
      this.MessageLogId = new System.Guid("00000000-0000-0000-0000-000000000000");
      this.MessageToProcess = null;
      this.Name = "ReceiveNctsCusdec043MessageWorkflow";
      this.SourceGateway = null;
      this.CanModifyActivities = false;
    }
  }
}
