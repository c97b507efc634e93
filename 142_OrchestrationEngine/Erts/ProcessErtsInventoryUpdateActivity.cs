namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Erts
{
    using CYRETIX.Sequoia.Common.EnterpriseLibrary;
    using System;
    using System.Collections.ObjectModel;
    using System.Linq;
    using System.Workflow.Activities;
    using System.Workflow.Activities.Rules;
    using System.Workflow.ComponentModel;
    using System.Workflow.ComponentModel.Compiler;
    using System.Workflow.ComponentModel.Design;
    using System.Workflow.ComponentModel.Serialization;
    using System.Workflow.Runtime;

    using BusinessObjectModel;
    using BusinessObjectModel.Factory;
    using Common;
    using DirectDataAccess;
    using ProcessUri = CYRETIX.Sequoia.Common.ProcessUri;
    using EdiMessages.CodeLookup;
    using Messages;
    using UtilityActivities;

    /// <summary>
    /// Contains logic to update the central inventory for an incoming erts receipt message.
    /// </summary>
    public class ProcessErtsInventoryUpdateActivity : SequenceActivity
    {
        #region Members

        private AfterCentralInventoryUpdatedActivity AfterCentralInventoryUpdated;
        private DetermineErtsInventoryCanUpdateCentralInventoryActivity CheckCentralInventoryCanBeUpdated;
        private IfElseBranchActivity CentralInventoryShouldNotBeUpdated;
        private IfElseBranchActivity CentralInventoryCanBeUpdated;
        private IfElseActivity CanCentralInventoryBeUpdated;
        private EnterpriseLibraryLogTextActivity LogCentralInventoryShouldNotBeUpdated;
        private ConstructMessageAndSendToCcsukActivity SendFrcMessage;
        private EnterpriseLibraryLogTextActivity LogRecordNotSent;
        private PublishGlobalNotificationActivity NotifyCuscarFrcMessageFailed;
        private UpdateStatusForErtsInventoryActivity UpdateStatusAfterFrcFailed;
        private PublishGlobalNotificationActivity NotifyFrcMessageSent;
        private UpdateFrcTransmissionRequiredIndicatorActivity UpdateFrcTransmissionRequiredIndicator;
        private UpdateErtsInventoryStatusAfterAmendmentActivity UpdateStatusAfterAfterFrcSuceeded;
        private IfElseBranchActivity RecordTransmissionFailed;
        private IfElseBranchActivity RecordTransmittedOk;
        private IfElseActivity CheckMessageSent;
        private DeleteRedundantReleaseNoteActivity DeleteReleaseNotes;
        private IfElseBranchActivity RecordsToDeleteExist;
        private IfElseActivity IfReleaseNotesToDeleteExist;
        private SequenceActivity CheckForRedundantReleaseNotes;
        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.UtilityActivities.PublishGlobalNotificationFromIdActivity PublishErtsReceiptCommitted;
        private Guid[] m_ReleaseNotesToDelete = new Guid[0];

        #endregion

        #region Contructors

        /// <summary>
        /// Initializes a new instance of the <see cref="ProcessErtsInventoryUpdateActivity"/> class.
        /// </summary>
        public ProcessErtsInventoryUpdateActivity()
        {
            InitializeComponent();
        }

        #endregion

        #region Exposed Properties

        /// <summary>
        ///  Gets or sets the CurrentRecordSummary dependency property.
        /// </summary>
        public BusinessObjectSummary CurrentRecordSummary
        {
            get { return (BusinessObjectSummary)GetValue(CurrentRecordSummaryProperty); }
            set { SetValue(CurrentRecordSummaryProperty, value); }
        }

        /// <summary>
        ///  Gets the constant url
        /// </summary>
        public ProcessUri CuscarFrcProcessUri
        {
            get { return new ProcessUri("process://cuscar.frc.ccsuk"); }
        }

        /// <summary>
        ///  Gets or sets the UserId dependency property.
        /// </summary>
        public Guid UserId
        {
            get { return (Guid)GetValue(UserIdProperty); }
            set { SetValue(UserIdProperty, value); }
        }

        /// <summary> Gets the ids of the release notes to delete. </summary>        
        public ReadOnlyCollection<Guid> ReleaseNotesToDelete
        {
            get { return new ReadOnlyCollection<Guid>(m_ReleaseNotesToDelete); }
        }

        #endregion

        #region Exposed Dependency Properties

        /// <summary>
        ///  CurrentRecordSummary dependency property.
        /// </summary>
        public static readonly DependencyProperty CurrentRecordSummaryProperty = DependencyProperty.Register("CurrentRecordSummary", typeof(BusinessObjectSummary), typeof(ProcessErtsInventoryUpdateActivity));

        /// <summary>
        /// The UserId dependency property.
        /// </summary>
        public static readonly DependencyProperty UserIdProperty = DependencyProperty.Register("UserId", typeof(Guid), typeof(ProcessErtsInventoryUpdateActivity));

        #endregion

        #region Event Handlers

        private void AreThereReleaseNotesToDelete(object sender, ConditionalEventArgs e)
        {
            var pm = new PersistenceManagerFactory().CreatePersistenceManager();

            var ertsinventory = CurrentRecordSummary.GetBusinessObject(pm) as ErtsInventory;

            if (!BusinessObjectFunctions.IsBusinessObjectNull(ertsinventory))
            {
                var receiptQuantity = (int)ertsinventory.PiecesReceived;
                var expectedQuantity = ertsinventory.PiecesExpected;

                if (!expectedQuantity.HasValue || receiptQuantity > expectedQuantity)
                {
                    m_ReleaseNotesToDelete = ertsinventory.ErtsReleaseNotes.Select(ertsReleaseNote => ertsReleaseNote.ErtsReleaseNoteID).ToArray();

                    e.Result = m_ReleaseNotesToDelete.Length > 0;
                }
            }
        }

        #endregion

        #region Initialize Components

        [System.Diagnostics.DebuggerNonUserCode]
        [System.CodeDom.Compiler.GeneratedCode("", "")]
        private void InitializeComponent()
        {
            this.CanModifyActivities = true;
            System.Workflow.ComponentModel.ActivityBind activitybind2 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind3 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind4 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind5 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind6 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind7 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind8 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.Activities.Rules.RuleConditionReference ruleconditionreference1 = new System.Workflow.Activities.Rules.RuleConditionReference();
            System.Workflow.Activities.CodeCondition codecondition1 = new System.Workflow.Activities.CodeCondition();
            System.Workflow.ComponentModel.ActivityBind activitybind9 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind10 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind11 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.Activities.Rules.RuleConditionReference ruleconditionreference2 = new System.Workflow.Activities.Rules.RuleConditionReference();
            System.Workflow.ComponentModel.ActivityBind activitybind12 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind13 = new System.Workflow.ComponentModel.ActivityBind();
            this.LogRecordNotSent = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.EnterpriseLibraryLogTextActivity();
            this.NotifyCuscarFrcMessageFailed = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.PublishGlobalNotificationActivity();
            this.UpdateStatusAfterFrcFailed = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Erts.UpdateStatusForErtsInventoryActivity();
            this.AfterCentralInventoryUpdated = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Erts.AfterCentralInventoryUpdatedActivity();
            this.NotifyFrcMessageSent = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.PublishGlobalNotificationActivity();
            this.UpdateFrcTransmissionRequiredIndicator = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Erts.UpdateFrcTransmissionRequiredIndicatorActivity();
            this.UpdateStatusAfterAfterFrcSuceeded = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Erts.UpdateErtsInventoryStatusAfterAmendmentActivity();
            this.DeleteReleaseNotes = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Erts.DeleteRedundantReleaseNoteActivity();
            this.RecordTransmissionFailed = new System.Workflow.Activities.IfElseBranchActivity();
            this.RecordTransmittedOk = new System.Workflow.Activities.IfElseBranchActivity();
            this.RecordsToDeleteExist = new System.Workflow.Activities.IfElseBranchActivity();
            this.LogCentralInventoryShouldNotBeUpdated = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.EnterpriseLibraryLogTextActivity();
            this.CheckMessageSent = new System.Workflow.Activities.IfElseActivity();
            this.SendFrcMessage = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.ConstructMessageAndSendToCcsukActivity();
            this.IfReleaseNotesToDeleteExist = new System.Workflow.Activities.IfElseActivity();
            this.CentralInventoryShouldNotBeUpdated = new System.Workflow.Activities.IfElseBranchActivity();
            this.CentralInventoryCanBeUpdated = new System.Workflow.Activities.IfElseBranchActivity();
            this.PublishErtsReceiptCommitted = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.UtilityActivities.PublishGlobalNotificationFromIdActivity();
            this.CheckForRedundantReleaseNotes = new System.Workflow.Activities.SequenceActivity();
            this.CanCentralInventoryBeUpdated = new System.Workflow.Activities.IfElseActivity();
            this.CheckCentralInventoryCanBeUpdated = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Erts.DetermineErtsInventoryCanUpdateCentralInventoryActivity();
            // 
            // LogRecordNotSent
            // 
            this.LogRecordNotSent.LogPriority = CYRETIX.Sequoia.Common.EnterpriseLibrary.Priority.Medium;
            this.LogRecordNotSent.Name = "LogRecordNotSent";
            this.LogRecordNotSent.TextToLog = "Record transmission for erts inventory frc (receipt) failed";
            // 
            // activitybind2
            // 
            activitybind2.Name = "ProcessErtsInventoryUpdateActivity";
            activitybind2.Path = "CurrentRecordSummary";
            // 
            // NotifyCuscarFrcMessageFailed
            // 
            this.NotifyCuscarFrcMessageFailed.EventName = "cuscarFrcMessageFailed";
            this.NotifyCuscarFrcMessageFailed.Name = "NotifyCuscarFrcMessageFailed";
            this.NotifyCuscarFrcMessageFailed.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.PublishGlobalNotificationActivity.ContentToSendProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind2)));
            // 
            // activitybind3
            // 
            activitybind3.Name = "ProcessErtsInventoryUpdateActivity";
            activitybind3.Path = "CurrentRecordSummary.Id";
            // 
            // UpdateStatusAfterFrcFailed
            // 
            this.UpdateStatusAfterFrcFailed.ErtsInventoryStatus = CYRETIX.Sequoia.DirectDataAccess.ErtsInventoryStatusEnum.TransmissionFailed;
            this.UpdateStatusAfterFrcFailed.Name = "UpdateStatusAfterFrcFailed";
            this.UpdateStatusAfterFrcFailed.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Erts.UpdateStatusForErtsInventoryActivity.BusinessObjectIdProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind3)));
            // 
            // activitybind4
            // 
            activitybind4.Name = "ProcessErtsInventoryUpdateActivity";
            activitybind4.Path = "CurrentRecordSummary.Id";
            // 
            // AfterCentralInventoryUpdated
            // 
            this.AfterCentralInventoryUpdated.Name = "AfterCentralInventoryUpdated";
            this.AfterCentralInventoryUpdated.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Erts.AfterCentralInventoryUpdatedActivity.ErtsInventoryIdProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind4)));
            // 
            // activitybind5
            // 
            activitybind5.Name = "ProcessErtsInventoryUpdateActivity";
            activitybind5.Path = "CurrentRecordSummary";
            // 
            // NotifyFrcMessageSent
            // 
            this.NotifyFrcMessageSent.EventName = "cuscarFrcMessageSent";
            this.NotifyFrcMessageSent.Name = "NotifyFrcMessageSent";
            this.NotifyFrcMessageSent.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.PublishGlobalNotificationActivity.ContentToSendProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind5)));
            // 
            // activitybind6
            // 
            activitybind6.Name = "ProcessErtsInventoryUpdateActivity";
            activitybind6.Path = "CurrentRecordSummary.Id";
            // 
            // UpdateFrcTransmissionRequiredIndicator
            // 
            this.UpdateFrcTransmissionRequiredIndicator.Name = "UpdateFrcTransmissionRequiredIndicator";
            this.UpdateFrcTransmissionRequiredIndicator.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Erts.UpdateFrcTransmissionRequiredIndicatorActivity.ErtsInventoryIdProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind6)));
            // 
            // activitybind7
            // 
            activitybind7.Name = "ProcessErtsInventoryUpdateActivity";
            activitybind7.Path = "CurrentRecordSummary";
            // 
            // UpdateStatusAfterAfterFrcSuceeded
            // 
            this.UpdateStatusAfterAfterFrcSuceeded.Name = "UpdateStatusAfterAfterFrcSuceeded";
            this.UpdateStatusAfterAfterFrcSuceeded.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Erts.UpdateErtsInventoryStatusAfterAmendmentActivity.BusinessObjectSummaryProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind7)));
            // 
            // DeleteReleaseNotes
            // 
            this.DeleteReleaseNotes.Name = "DeleteReleaseNotes";
            // 
            // activitybind8
            // 
            activitybind8.Name = "ProcessErtsInventoryUpdateActivity";
            activitybind8.Path = "ReleaseNotesToDelete";
            this.DeleteReleaseNotes.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Erts.DeleteRedundantReleaseNoteActivity.RedundantReleaseNoteIdsProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind8)));
            // 
            // RecordTransmissionFailed
            // 
            this.RecordTransmissionFailed.Activities.Add(this.UpdateStatusAfterFrcFailed);
            this.RecordTransmissionFailed.Activities.Add(this.NotifyCuscarFrcMessageFailed);
            this.RecordTransmissionFailed.Activities.Add(this.LogRecordNotSent);
            this.RecordTransmissionFailed.Name = "RecordTransmissionFailed";
            // 
            // ruleconditionreference1
            // 
            ruleconditionreference1.ConditionName = "WasMessageTransmitted";
            // 
            // RecordTransmittedOk
            // 
            this.RecordTransmittedOk.Activities.Add(this.UpdateStatusAfterAfterFrcSuceeded);
            this.RecordTransmittedOk.Activities.Add(this.UpdateFrcTransmissionRequiredIndicator);
            this.RecordTransmittedOk.Activities.Add(this.NotifyFrcMessageSent);
            this.RecordTransmittedOk.Activities.Add(this.AfterCentralInventoryUpdated);
            this.RecordTransmittedOk.Condition = ruleconditionreference1;
            this.RecordTransmittedOk.Name = "RecordTransmittedOk";
            // 
            // RecordsToDeleteExist
            // 
            this.RecordsToDeleteExist.Activities.Add(this.DeleteReleaseNotes);
            codecondition1.Condition += new System.EventHandler<System.Workflow.Activities.ConditionalEventArgs>(this.AreThereReleaseNotesToDelete);
            this.RecordsToDeleteExist.Condition = codecondition1;
            this.RecordsToDeleteExist.Name = "RecordsToDeleteExist";
            // 
            // LogCentralInventoryShouldNotBeUpdated
            // 
            this.LogCentralInventoryShouldNotBeUpdated.LogPriority = CYRETIX.Sequoia.Common.EnterpriseLibrary.Priority.Medium;
            this.LogCentralInventoryShouldNotBeUpdated.Name = "LogCentralInventoryShouldNotBeUpdated";
            this.LogCentralInventoryShouldNotBeUpdated.TextToLog = "Record has been deleted from central inventory. Not sending an amendment message.";
            // 
            // CheckMessageSent
            // 
            this.CheckMessageSent.Activities.Add(this.RecordTransmittedOk);
            this.CheckMessageSent.Activities.Add(this.RecordTransmissionFailed);
            this.CheckMessageSent.Name = "CheckMessageSent";
            // 
            // activitybind9
            // 
            activitybind9.Name = "ProcessErtsInventoryUpdateActivity";
            activitybind9.Path = "CurrentRecordSummary";
            // 
            // activitybind10
            // 
            activitybind10.Name = "ProcessErtsInventoryUpdateActivity";
            activitybind10.Path = "CuscarFrcProcessUri";
            // 
            // SendFrcMessage
            // 
            this.SendFrcMessage.Name = "SendFrcMessage";
            this.SendFrcMessage.RecipientCodeType = CYRETIX.Sequoia.EdiMessages.CodeLookup.CodeType.Ccsuk;
            this.SendFrcMessage.SenderCodeType = CYRETIX.Sequoia.EdiMessages.CodeLookup.CodeType.Vpn;
            // 
            // activitybind11
            // 
            activitybind11.Name = "ProcessErtsInventoryUpdateActivity";
            activitybind11.Path = "UserId";
            this.SendFrcMessage.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.ConstructMessageAndSendToCcsukActivity.BusinessObjectSummaryProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind9)));
            this.SendFrcMessage.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.ConstructMessageAndSendToCcsukActivity.DestinationProcessUriProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind10)));
            this.SendFrcMessage.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.ConstructMessageAndSendToCcsukActivity.UserIdProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind11)));
            // 
            // IfReleaseNotesToDeleteExist
            // 
            this.IfReleaseNotesToDeleteExist.Activities.Add(this.RecordsToDeleteExist);
            this.IfReleaseNotesToDeleteExist.Name = "IfReleaseNotesToDeleteExist";
            // 
            // CentralInventoryShouldNotBeUpdated
            // 
            this.CentralInventoryShouldNotBeUpdated.Activities.Add(this.LogCentralInventoryShouldNotBeUpdated);
            this.CentralInventoryShouldNotBeUpdated.Name = "CentralInventoryShouldNotBeUpdated";
            // 
            // ruleconditionreference2
            // 
            ruleconditionreference2.ConditionName = "CanMessageBeSentToUpdateInventory";
            // 
            // CentralInventoryCanBeUpdated
            // 
            this.CentralInventoryCanBeUpdated.Activities.Add(this.SendFrcMessage);
            this.CentralInventoryCanBeUpdated.Activities.Add(this.CheckMessageSent);
            this.CentralInventoryCanBeUpdated.Condition = ruleconditionreference2;
            this.CentralInventoryCanBeUpdated.Name = "CentralInventoryCanBeUpdated";
            // 
            // activitybind12
            // 
            activitybind12.Name = "ProcessErtsInventoryUpdateActivity";
            activitybind12.Path = "CurrentRecordSummary.Id";
            // 
            // PublishErtsReceiptCommitted
            // 
            this.PublishErtsReceiptCommitted.BusinessObjectType = typeof(CYRETIX.Sequoia.BusinessObjectModel.ErtsInventory);
            this.PublishErtsReceiptCommitted.EventName = "ErtsReceiptCommitted";
            this.PublishErtsReceiptCommitted.Name = "PublishErtsReceiptCommitted";
            this.PublishErtsReceiptCommitted.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.UtilityActivities.PublishGlobalNotificationFromIdActivity.BusinessObjectIdProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind12)));
            // 
            // CheckForRedundantReleaseNotes
            // 
            this.CheckForRedundantReleaseNotes.Activities.Add(this.IfReleaseNotesToDeleteExist);
            this.CheckForRedundantReleaseNotes.Name = "CheckForRedundantReleaseNotes";
            // 
            // CanCentralInventoryBeUpdated
            // 
            this.CanCentralInventoryBeUpdated.Activities.Add(this.CentralInventoryCanBeUpdated);
            this.CanCentralInventoryBeUpdated.Activities.Add(this.CentralInventoryShouldNotBeUpdated);
            this.CanCentralInventoryBeUpdated.Name = "CanCentralInventoryBeUpdated";
            this.CheckCentralInventoryCanBeUpdated.CentralInventoryCanBeUpdated = false;
            // 
            // activitybind13
            // 
            activitybind13.Name = "ProcessErtsInventoryUpdateActivity";
            activitybind13.Path = "CurrentRecordSummary";
            // 
            // CheckCentralInventoryCanBeUpdated
            // 
            this.CheckCentralInventoryCanBeUpdated.Name = "CheckCentralInventoryCanBeUpdated";
            this.CheckCentralInventoryCanBeUpdated.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Erts.DetermineErtsInventoryCanUpdateCentralInventoryActivity.ErtsInventorySummaryProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind13)));
            // 
            // ProcessErtsInventoryUpdateActivity
            // 
            this.Activities.Add(this.CheckCentralInventoryCanBeUpdated);
            this.Activities.Add(this.CanCentralInventoryBeUpdated);
            this.Activities.Add(this.CheckForRedundantReleaseNotes);
            this.Activities.Add(this.PublishErtsReceiptCommitted);
            this.Name = "ProcessErtsInventoryUpdateActivity";
            this.CanModifyActivities = false;

        }

        #endregion

    }
}
