/*
 * A workflow that runs three steps in order: it updates the account's modified-on data using the
 * bound Entity and UserId, then publishes accountUpdated and InvalidateAccountLookupCache, each
 * carrying Entity. Any exception is logged, sent to RequestingClient as a failure notification,
 * and then rethrown. Cancellation only logs a text message.
 */
using System;
using System.Diagnostics;
using System.Workflow.Activities;
using System.Workflow.ComponentModel;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Common.EnterpriseLibrary;
using CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities;
using CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Accounts;

namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Process
{
    public sealed class AfterAccountModifiedWorkflow : BaseBusinessObjectWorkflow
    {
        private PublishGlobalNotificationActivity PublishAccountUpdated;
        private EnterpriseLibraryLogTextActivity LogCancellation;
        private CancellationHandlerActivity CancellationHandler;
        private FaultHandlerActivity FaultHandler;
        private FaultHandlersActivity FaultHandlers;
        private PublishNotificationActivity AfterJobCreatedWorkflowFailed;
        private EnterpriseLibraryLogExceptionActivity EnterpriseLibraryLogException;
        private ThrowActivity ThrowAfterLogging;
        private PublishGlobalNotificationActivity PublishInvalidateAccountLookupCache;
        private UpdateAccountModifiedOnActivity UpdateAccountModifiedOn;

        public AfterAccountModifiedWorkflow()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Everything added to the fault handler runs in insertion order, so the exception is
        /// logged and reported before it is rethrown.
        /// </summary>
        [DebuggerNonUserCode]
        private void InitializeComponent()
        {
            CanModifyActivities = true;
            ActivityBind throwFaultBind = new ActivityBind();
            ActivityBind throwFaultTypeBind = new ActivityBind();
            ActivityBind failedClientBind = new ActivityBind();
            ActivityBind failedContentBind = new ActivityBind();
            ActivityBind logExceptionBind = new ActivityBind();
            ActivityBind invalidateCacheContentBind = new ActivityBind();
            ActivityBind accountUpdatedContentBind = new ActivityBind();
            ActivityBind accountSummaryBind = new ActivityBind();
            ActivityBind userIdBind = new ActivityBind();
            ThrowAfterLogging = new ThrowActivity();
            AfterJobCreatedWorkflowFailed = new PublishNotificationActivity();
            EnterpriseLibraryLogException = new EnterpriseLibraryLogExceptionActivity();
            FaultHandler = new FaultHandlerActivity();
            LogCancellation = new EnterpriseLibraryLogTextActivity();
            FaultHandlers = new FaultHandlersActivity();
            CancellationHandler = new CancellationHandlerActivity();
            PublishInvalidateAccountLookupCache = new PublishGlobalNotificationActivity();
            PublishAccountUpdated = new PublishGlobalNotificationActivity();
            UpdateAccountModifiedOn = new UpdateAccountModifiedOnActivity();

            throwFaultBind.Name = "FaultHandler";
            throwFaultBind.Path = "Fault";
            throwFaultTypeBind.Name = "FaultHandler";
            throwFaultTypeBind.Path = "FaultType";
            ThrowAfterLogging.Name = "ThrowAfterLogging";
            ThrowAfterLogging.SetBinding(ThrowActivity.FaultProperty, throwFaultBind);
            ThrowAfterLogging.SetBinding(ThrowActivity.FaultTypeProperty, throwFaultTypeBind);

            failedClientBind.Name = "AfterAccountModifiedWorkflow";
            failedClientBind.Path = "RequestingClient";
            failedContentBind.Name = "FaultHandler";
            failedContentBind.Path = "Fault";
            AfterJobCreatedWorkflowFailed.EventName = "sendAfterAccountModifiedWorkflowFailed";
            AfterJobCreatedWorkflowFailed.Name = "AfterJobCreatedWorkflowFailed";
            AfterJobCreatedWorkflowFailed.SetBinding(PublishNotificationActivity.ClientNameProperty, failedClientBind);
            AfterJobCreatedWorkflowFailed.SetBinding(PublishNotificationActivity.ContentToSendProperty, failedContentBind);

            logExceptionBind.Name = "FaultHandler";
            logExceptionBind.Path = "Fault";
            EnterpriseLibraryLogException.Name = "EnterpriseLibraryLogException";
            EnterpriseLibraryLogException.SetBinding(EnterpriseLibraryLogExceptionActivity.ExceptionToLogProperty, logExceptionBind);

            FaultHandler.Activities.Add(EnterpriseLibraryLogException);
            FaultHandler.Activities.Add(AfterJobCreatedWorkflowFailed);
            FaultHandler.Activities.Add(ThrowAfterLogging);
            FaultHandler.FaultType = typeof (Exception);
            FaultHandler.Name = "FaultHandler";

            LogCancellation.LogPriority = Priority.Normal;
            LogCancellation.Name = "LogCancellation";
            LogCancellation.TextToLog = "The AfterAccountModified workflow was cancelled";

            FaultHandlers.Activities.Add(FaultHandler);
            FaultHandlers.Name = "FaultHandlers";

            CancellationHandler.Activities.Add(LogCancellation);
            CancellationHandler.Name = "CancellationHandler";

            invalidateCacheContentBind.Name = "AfterAccountModifiedWorkflow";
            invalidateCacheContentBind.Path = "Entity";
            PublishInvalidateAccountLookupCache.EventName = "InvalidateAccountLookupCache";
            PublishInvalidateAccountLookupCache.Name = "PublishInvalidateAccountLookupCache";
            PublishInvalidateAccountLookupCache.SetBinding(PublishGlobalNotificationActivity.ContentToSendProperty, invalidateCacheContentBind);

            accountUpdatedContentBind.Name = "AfterAccountModifiedWorkflow";
            accountUpdatedContentBind.Path = "Entity";
            PublishAccountUpdated.EventName = "accountUpdated";
            PublishAccountUpdated.Name = "PublishAccountUpdated";
            PublishAccountUpdated.SetBinding(PublishGlobalNotificationActivity.ContentToSendProperty, accountUpdatedContentBind);

            accountSummaryBind.Name = "AfterAccountModifiedWorkflow";
            accountSummaryBind.Path = "Entity";
            UpdateAccountModifiedOn.Name = "UpdateAccountModifiedOn";
            userIdBind.Name = "AfterAccountModifiedWorkflow";
            userIdBind.Path = "UserId";
            UpdateAccountModifiedOn.SetBinding(UpdateAccountModifiedOnActivity.AccountSummaryProperty, accountSummaryBind);
            UpdateAccountModifiedOn.SetBinding(UpdateAccountModifiedOnActivity.UserIdProperty, userIdBind);

            Activities.Add(UpdateAccountModifiedOn);
            Activities.Add(PublishAccountUpdated);
            Activities.Add(PublishInvalidateAccountLookupCache);
            Activities.Add(CancellationHandler);
            Activities.Add(FaultHandlers);
            DestinationProcessUri = null;
            Entity = null;
            Name = "AfterAccountModifiedWorkflow";
            RequestingClient = null;
            UserId = Guid.Empty;
            CanModifyActivities = false;
        }
    }
}
