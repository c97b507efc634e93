using System.Linq;
using System.Workflow.ComponentModel;
using System.Workflow.Activities;
using System.Workflow.Activities.Rules;
using CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities;
using CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Agent;
using CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.CargoImp.Fsn;
using CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory04A.Cusres;
using CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory912.Contrl;
using CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages;
using CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Erts;
using CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Job;
using CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Dep;
using CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Ncts;
using CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.UtilityActivities;
using CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Printing;
using CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Removals;
using FensaFen.Persistence;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.BusinessObjectModel.Factory;
using CYRETIX.Sequoia.Common.EnterpriseLibrary;
using CYRETIX.Sequoia.EdiMessages.CodeLookup;

using CYRETIX.Sequoia.EdiMessages.Edifact.Directory96B.Contrl;
using System;
using CYRETIX.Sequoia.DirectDataAccess;
using System.Globalization;
using FensaFen.Common.EntityModel;
using CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.DeclarationUk;

namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Receive
{
	/// <summary>
	/// The process of an unsolicited 912 (Contrl) message.
	/// </summary>
	public sealed class ProcessUnsolicitedContrlMessageWorkflow : BaseEdiMessageWorkflow
	{
		/// <summary>
		///     Gets the Initiating User to send in the 960 message
		/// </summary>
		/// <value>The initiating user.</value>
		public string InitiatingUser { get; private set; }

		/// <summary>
		///     Gets the ConsignmentReference to send in the 960 message
		/// </summary>
		public string ConsignmentReference { get; private set; }

		/// <summary>
		///     Gets the JobReference to send in the 960 message
		/// </summary>
		public string JobReference { get; private set; }

		/// <summary>
		///     Gets the AgentInventoryId for any related Agent Inventory Record.
		/// </summary>
		/// <value>The agent inventory id.</value>
		public Guid AgentInventoryId { get; private set; }

		/// <summary>
		///     Gets a value indicating whether [is agent inventory related to declaration].
		/// </summary>
		/// <value>
		///     <c>true</c> if [is agent inventory related to declaration]; otherwise, <c>false</c>.
		/// </value>
		public bool IsAgentInventoryRelatedToDeclaration { get; private set; }

		/// <summary>
		///     Gets the type of the contrl code.
		/// </summary>
		/// <value>The type of the contrl code.</value>
		public CodeType ContrlCodeType { get; private set; }

		/// <summary>
		/// Gets a value indicating whether this instance is NCTS gateway problem.
		/// </summary>
		/// <value>
		///   <c>true</c> if this instance is NCTS gateway problem; otherwise, <c>false</c>.
		/// </value>
		public bool IsNctsGatewayProblem { get; private set; }

		/// <summary>
		/// The summary of the agent inventory associated with the removal.
		/// </summary>
		public BusinessObjectSummary RemovalAgentInventorySummary { get; private set; }

		/// <summary>
		/// Initializes a new instance of the <see cref="ProcessUnsolicitedContrlMessageWorkflow"/> class.
		/// </summary>
		public ProcessUnsolicitedContrlMessageWorkflow()
		{
			InitializeComponent();
		}

		/// <summary>
		///     Gets the contrl report details.
		/// </summary>
		/// <param name="sender">The sender.</param>
		/// <param name="e">The <see cref="EventArgs" /> instance containing the event data.</param>
		private void GetContrlReportDetails(object sender, EventArgs e)
		{
			var factory = new PersistenceManagerFactory();
			PersistenceManager persistenceManager = factory.CreatePersistenceManager();

			var originalDeclaration = GetOriginatingBusinessObject.OriginalBusinessObjectSummary.GetBusinessObject(persistenceManager) as Declaration;

			ConsignmentReference = string.IsNullOrEmpty(originalDeclaration.SadHeader.DeclartionUcrPartNumber)
			                       	? originalDeclaration.SadHeader.DeclarationUcr
			                       	: originalDeclaration.SadHeader.DeclarationUcr +
			                       	  "-" + originalDeclaration.SadHeader.DeclartionUcrPartNumber;

			var user = persistenceManager.GetEntity<User>(new PrimaryKey(typeof (User), DetermineUserFromDeclaration.UserId));

			InitiatingUser =
				string.Format(CultureInfo.InvariantCulture, "{0} {1}", originalDeclaration.SadHeader.Badge.Role, user.UserName);

			JobReference = BusinessObjectFunctions.IsBusinessObjectNull(originalDeclaration.JobHeader) ? string.Empty : originalDeclaration.JobHeader.JobReference;
		}

		/// <summary>
		///     Gets the agent inventory related to declaration.
		/// </summary>
		/// <param name="sender">The sender.</param>
		/// <param name="e">The <see cref="EventArgs" /> instance containing the event data.</param>
		private void GetInventoryRelatedToDeclaration(object sender, EventArgs e)
		{
			var factory = new PersistenceManagerFactory();
			PersistenceManager persistenceManager = factory.CreatePersistenceManager();

			var originalDeclaration = GetOriginatingBusinessObject.OriginalBusinessObjectSummary.GetBusinessObject(persistenceManager) as Declaration;

			if (BusinessObjectFunctions.IsBusinessObjectNull(originalDeclaration.AgentInventory))
			{
				IsAgentInventoryRelatedToDeclaration = false;
			}
			else
			{
				IsAgentInventoryRelatedToDeclaration = true;
				AgentInventoryId = originalDeclaration.AgentInventory.AgentInventoryID;
			}
		}

		/// <summary>
		///     Sets the type of the code.
		/// </summary>
		/// <param name="sender">The sender.</param>
		/// <param name="e">The <see cref="EventArgs" /> instance containing the event data.</param>
		private void SetCodeType(object sender, EventArgs e)
		{
			ContrlCodeType = (SourceGateway.ToLower(CultureInfo.InvariantCulture) == "ccsuk")
			                 	? CodeType.OutputStreet
			                 	: CodeType.OutputIlve;
		}

		/// <summary>
		///     Gets the job reference from the job header to be used for the contrl report
		/// </summary>
		/// <param name="sender">The sender.</param>
		/// <param name="e">The <see cref="EventArgs" /> instance containing the event data.</param>
		private void GetJobReferenceForContrlReport(object sender, EventArgs e)
		{
			var factory = new PersistenceManagerFactory();
			PersistenceManager persistenceManager = factory.CreatePersistenceManager();

			var originatingJobHeader = GetOriginatingBusinessObject.OriginalBusinessObjectSummary.GetBusinessObject(persistenceManager) as JobHeader;

			JobReference = originatingJobHeader.JobReference;

			ConsignmentReference = string.Empty;
		}

		/// <summary>
		/// Gets the report details from dep header.
		/// </summary>
		/// <param name="sender">The sender.</param>
		/// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
		private void GetReportDetailsFromDepHeader(object sender, EventArgs e)
		{
			var factory = new PersistenceManagerFactory();
			PersistenceManager persistenceManager = factory.CreatePersistenceManager();

			var originalDepHeader = GetOriginatingBusinessObject.OriginalBusinessObjectSummary.GetBusinessObject(persistenceManager) as DepHeader;

			ConsignmentReference = string.IsNullOrEmpty(originalDepHeader.DeclarationUcrPartNumber)
			                       	? originalDepHeader.DeclarationUcr
			                       	: string.Format(CultureInfo.InvariantCulture, "{0}-{1}",
			                       	                originalDepHeader.DeclarationUcr, originalDepHeader.DeclarationUcrPartNumber);
			JobReference = string.Empty;

			if (BusinessObjectFunctions.IsBusinessObjectNull(originalDepHeader.Declaration.JobHeader))
				return;

			JobReference = originalDepHeader.Declaration.JobHeader.JobReference;
		}

		/// <summary>
		/// Sets if the message is a communication contrl message.
		/// </summary>
		/// <param name="sender">The sender.</param>
		/// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
		private void SetIsCommunicationContrlMessage(object sender, EventArgs e)
		{
			if (!(MessageToProcess is Contrl96BMessage))
				return;

			var contrlMessage = (Contrl96BMessage) MessageToProcess;
			IsNctsGatewayProblem = contrlMessage.InterchangeResponse.ActionCode.StartsWith("Q");
		}

		/// <summary>
		/// Gets the agent inventory associated to removal.
		/// </summary>
		/// <param name="sender">The sender.</param>
		/// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
		private void GetAgentInventoryAssociatedToRemoval(object sender, EventArgs e)
		{
			var factory = new PersistenceManagerFactory();
			PersistenceManager persistenceManager = factory.CreatePersistenceManager();
			var originatingRemoval =
				GetOriginatingBusinessObject.OriginalBusinessObjectSummary.GetBusinessObject(persistenceManager) as Removal;
			RemovalAgentInventorySummary = BusinessObjectSummary.Create(originatingRemoval.AgentInventory.AgentInventoryID,
			                                                            typeof (AgentInventory));
		}

		/// <summary>
		/// Gets the report details for removal contrl.
		/// </summary>
		/// <param name="sender">The sender.</param>
		/// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
		private void GetReportDetailsForRemovalContrl(object sender, EventArgs e)
		{
			var factory = new PersistenceManagerFactory();
			PersistenceManager persistenceManager = factory.CreatePersistenceManager();

			var inventory = RemovalAgentInventorySummary.GetBusinessObject(persistenceManager) as AgentInventory;

			ConsignmentReference = inventory.ConsignmentReference;
			JobReference = !BusinessObjectFunctions.IsBusinessObjectNull(inventory.JobHeader) ? inventory.JobHeader.JobReference : string.Empty;
		}

		/// <summary>
		/// Gets the erts contrl report details.
		/// </summary>
		/// <param name="sender">The sender.</param>
		/// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
		private void GetErtsContrlReportDetails(object sender, EventArgs e)
		{
			var factory = new PersistenceManagerFactory();
			PersistenceManager persistenceManager = factory.CreatePersistenceManager();

			var ertsInventory =
				GetOriginatingBusinessObject.OriginalBusinessObjectSummary.GetBusinessObject(persistenceManager) as ErtsInventory;

			ConsignmentReference = ertsInventory.ConsignmentReference;
		}

		[System.Diagnostics.DebuggerNonUserCode]
		[System.CodeDom.Compiler.GeneratedCode("", "")]
		private void InitializeComponent()
		{
			this.CanModifyActivities = true;
			ActivityBind activitybind1 = new ActivityBind();
			RuleConditionReference ruleconditionreference1 = new RuleConditionReference();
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
			ActivityBind activitybind22 = new ActivityBind();
			ActivityBind activitybind23 = new ActivityBind();
			ActivityBind activitybind24 = new ActivityBind();
			ActivityBind activitybind25 = new ActivityBind();
			ActivityBind activitybind26 = new ActivityBind();
			ActivityBind activitybind27 = new ActivityBind();
			ActivityBind activitybind28 = new ActivityBind();
			ActivityBind activitybind29 = new ActivityBind();
			ActivityBind activitybind30 = new ActivityBind();
			ActivityBind activitybind31 = new ActivityBind();
			ActivityBind activitybind32 = new ActivityBind();
			ActivityBind activitybind33 = new ActivityBind();
			ActivityBind activitybind34 = new ActivityBind();
			ActivityBind activitybind35 = new ActivityBind();
			ActivityBind activitybind36 = new ActivityBind();
			ActivityBind activitybind37 = new ActivityBind();
			ActivityBind activitybind38 = new ActivityBind();
			ActivityBind activitybind39 = new ActivityBind();
			ActivityBind activitybind40 = new ActivityBind();
			ActivityBind activitybind41 = new ActivityBind();
			ActivityBind activitybind42 = new ActivityBind();
			ActivityBind activitybind43 = new ActivityBind();
			ActivityBind activitybind44 = new ActivityBind();
			ActivityBind activitybind45 = new ActivityBind();
			RuleConditionReference ruleconditionreference2 = new RuleConditionReference();
			RuleConditionReference ruleconditionreference3 = new RuleConditionReference();
			RuleConditionReference ruleconditionreference4 = new RuleConditionReference();
			RuleConditionReference ruleconditionreference5 = new RuleConditionReference();
			RuleConditionReference ruleconditionreference6 = new RuleConditionReference();
			RuleConditionReference ruleconditionreference7 = new RuleConditionReference();
			ActivityBind activitybind46 = new ActivityBind();
			ActivityBind activitybind47 = new ActivityBind();
			ActivityBind activitybind48 = new ActivityBind();
			ActivityBind activitybind49 = new ActivityBind();
			ActivityBind activitybind50 = new ActivityBind();
			ActivityBind activitybind51 = new ActivityBind();
			ActivityBind activitybind52 = new ActivityBind();
			ActivityBind activitybind53 = new ActivityBind();
			ActivityBind activitybind54 = new ActivityBind();
			ActivityBind activitybind55 = new ActivityBind();
			ActivityBind activitybind56 = new ActivityBind();
			ActivityBind activitybind57 = new ActivityBind();
			ActivityBind activitybind58 = new ActivityBind();
			ActivityBind activitybind59 = new ActivityBind();
			ActivityBind activitybind60 = new ActivityBind();
			ActivityBind activitybind61 = new ActivityBind();
			ActivityBind activitybind62 = new ActivityBind();
			ActivityBind activitybind63 = new ActivityBind();
			ActivityBind activitybind64 = new ActivityBind();
			ActivityBind activitybind65 = new ActivityBind();
			ActivityBind activitybind66 = new ActivityBind();
			ActivityBind activitybind67 = new ActivityBind();
			ActivityBind activitybind68 = new ActivityBind();
			ActivityBind activitybind69 = new ActivityBind();
			ActivityBind activitybind70 = new ActivityBind();
			ActivityBind activitybind71 = new ActivityBind();
			ActivityBind activitybind72 = new ActivityBind();
			ActivityBind activitybind73 = new ActivityBind();
			ActivityBind activitybind74 = new ActivityBind();
			ActivityBind activitybind75 = new ActivityBind();
			ActivityBind activitybind76 = new ActivityBind();
			ActivityBind activitybind77 = new ActivityBind();
			ActivityBind activitybind78 = new ActivityBind();
			ActivityBind activitybind79 = new ActivityBind();
			ActivityBind activitybind80 = new ActivityBind();
			ActivityBind activitybind81 = new ActivityBind();
			ActivityBind activitybind82 = new ActivityBind();
			ActivityBind activitybind83 = new ActivityBind();
			ActivityBind activitybind84 = new ActivityBind();
			ActivityBind activitybind85 = new ActivityBind();
			ActivityBind activitybind86 = new ActivityBind();
			ActivityBind activitybind87 = new ActivityBind();
			ActivityBind activitybind88 = new ActivityBind();
			ActivityBind activitybind89 = new ActivityBind();
			ActivityBind activitybind90 = new ActivityBind();
			ActivityBind activitybind91 = new ActivityBind();
			ActivityBind activitybind92 = new ActivityBind();
			ActivityBind activitybind93 = new ActivityBind();
			ActivityBind activitybind94 = new ActivityBind();
			ActivityBind activitybind95 = new ActivityBind();
			ActivityBind activitybind96 = new ActivityBind();
			ActivityBind activitybind97 = new ActivityBind();
			ActivityBind activitybind98 = new ActivityBind();
			ActivityBind activitybind99 = new ActivityBind();
			ActivityBind activitybind100 = new ActivityBind();
			ActivityBind activitybind101 = new ActivityBind();
			ActivityBind activitybind102 = new ActivityBind();
			ActivityBind activitybind103 = new ActivityBind();
			ActivityBind activitybind104 = new ActivityBind();
			ActivityBind activitybind105 = new ActivityBind();
			ActivityBind activitybind106 = new ActivityBind();
			ActivityBind activitybind107 = new ActivityBind();
			ActivityBind activitybind108 = new ActivityBind();
			ActivityBind activitybind109 = new ActivityBind();
			ActivityBind activitybind110 = new ActivityBind();
			ActivityBind activitybind111 = new ActivityBind();
			ActivityBind activitybind112 = new ActivityBind();
			ActivityBind activitybind113 = new ActivityBind();
			ActivityBind activitybind114 = new ActivityBind();
			ActivityBind activitybind115 = new ActivityBind();
			ActivityBind activitybind116 = new ActivityBind();
			ActivityBind activitybind117 = new ActivityBind();
			ActivityBind activitybind118 = new ActivityBind();
			ActivityBind activitybind119 = new ActivityBind();
			ActivityBind activitybind120 = new ActivityBind();
			ActivityBind activitybind121 = new ActivityBind();
			ActivityBind activitybind122 = new ActivityBind();
			ActivityBind activitybind123 = new ActivityBind();
			ActivityBind activitybind124 = new ActivityBind();
			ActivityBind activitybind125 = new ActivityBind();
			ActivityBind activitybind126 = new ActivityBind();
			ActivityBind activitybind127 = new ActivityBind();
			ActivityBind activitybind128 = new ActivityBind();
			ActivityBind activitybind129 = new ActivityBind();
			ActivityBind activitybind130 = new ActivityBind();
			ActivityBind activitybind131 = new ActivityBind();
			ActivityBind activitybind132 = new ActivityBind();
			ActivityBind activitybind133 = new ActivityBind();
			ActivityBind activitybind134 = new ActivityBind();
			ActivityBind activitybind135 = new ActivityBind();
			RuleConditionReference ruleconditionreference8 = new RuleConditionReference();
			RuleConditionReference ruleconditionreference9 = new RuleConditionReference();
			RuleConditionReference ruleconditionreference10 = new RuleConditionReference();
			RuleConditionReference ruleconditionreference11 = new RuleConditionReference();
			RuleConditionReference ruleconditionreference12 = new RuleConditionReference();
			RuleConditionReference ruleconditionreference13 = new RuleConditionReference();
			RuleConditionReference ruleconditionreference14 = new RuleConditionReference();
			RuleConditionReference ruleconditionreference15 = new RuleConditionReference();
			RuleConditionReference ruleconditionreference16 = new RuleConditionReference();
			ActivityBind activitybind136 = new ActivityBind();
			ActivityBind activitybind137 = new ActivityBind();
			ActivityBind activitybind138 = new ActivityBind();
			RuleConditionReference ruleconditionreference17 = new RuleConditionReference();
			ActivityBind activitybind139 = new ActivityBind();
			ActivityBind activitybind140 = new ActivityBind();
			this.UpdateStatusOnAgentInventory = new UpdateStatusOnAgentInventoryActivity();
			this.InventoryIsFound = new IfElseBranchActivity();
			this.PublishNctsMovementFromUnloadingRemarksUpdate = new PublishGlobalNotificationActivity();
			this.setNctsStatusDescriptionsActivity3 = new SetNctsStatusDescriptionsActivity();
			this.SetMovementStatusToUnloadingRemarksTransmissionFailed = new SetNctsStatusOnMovementActivity();
			this.GetNctsMovementFromUnloadingRemarks = new GetNctsMovementFromUnloadingRemarksActivity();
			this.PublishNctsMovementFromArrivalUpdate = new PublishGlobalNotificationActivity();
			this.PublishNctsArrivalUpdate = new PublishGlobalNotificationActivity();
			this.setNctsStatusDescriptionsActivity2 = new SetNctsStatusDescriptionsActivity();
			this.SetMovementStatusToArrivalTransmissionFailed = new SetNctsStatusOnMovementActivity();
			this.GetNctsMovementFromNctsArrival = new GetNctsMovementFromNctsArrivalActivity();
			this.SetTransmissionFailedOnNctsArrival = new SetNctsArrivalStatusActivity();
			this.PublishNctsMovementFromDeclarationUpdate = new PublishGlobalNotificationActivity();
			this.PublishNctsDeclarationUpdate = new PublishGlobalNotificationActivity();
			this.setNctsStatusDescriptionsActivity1 = new SetNctsStatusDescriptionsActivity();
			this.SetMovementStatusToDeclarationTransmissionFailed = new SetNctsStatusOnMovementActivity();
			this.GetNctsMovementFromNctsDeclaration = new GetNctsMovementFromNctsDeclarationActivity();
			this.SetTransmissionFailedOnNctsDeclaration = new SetNctsDeclarationStatusActivity();
			this.IsInventoryFound = new IfElseActivity();
			this.CheckForRelatedAgentInventory = new CodeActivity();
			this.PublishJobUpdated = new PublishEntityIdentiferActivity();
			this.LogUnableToFindRecord = new EnterpriseLibraryLogTextActivity();
			this.NotifyContrlReceived = new PublishGlobalNotificationActivity();
			this.PrintContrlForErtsRecord = new PrintReportActivity();
			this.GetPrintConfigurationFromErtsRecord = new ConfigureUserPrintingFromErtsRecordActivity();
			this.PopulatePrintObjectErtsContrlReport = new PopulatePrintObjectFromControlMessageActivity();
			this.LookupBadgeFromPimaForErtsContrlReport = new LookupBadgeFromPimaActivity();
			this.DetermineUserFromErtsRecord = new DetermineUserFromErtsInventoryActivity();
			this.GetDetailsForErtsContrlReport = new CodeActivity();
			this.SetErtsStateToInventoryError = new UpdateStatusForErtsInventoryActivity();
			this.TranslateEdiMessageAndPopulateRecord = new TranslateEdiMessageAndPopulateRecordActivity();
			this.LogContrlMessageReceivedForErts = new EnterpriseLibraryLogTextActivity();
			this.UnloadingRemarksCommunicationProblem = new IfElseBranchActivity();
			this.ArrivalCommunicationProblem = new IfElseBranchActivity();
			this.DeclarationCommunicationProblem = new IfElseBranchActivity();
			this.GatewayIsCcsukForControl = new IfElseBranchActivity();
			this.JobIsLinked = new IfElseBranchActivity();
			this.ErtsRecordWasNotFound = new IfElseBranchActivity();
			this.ErtsRecordWasFound = new IfElseBranchActivity();
			this.UpdateMessageLogWithWorkflowFailure = new UpdateMessageLogWithWorkflowFailureActivity();
			this.PublishAgentInventoryStatusUpdate = new PublishGlobalNotificationActivity();
			this.PrintContrlForRemoval = new PrintReportActivity();
			this.GetPrintConfigurationFromRemovalAgentInventory = new GetPrintClientConfigurationFromAgentInventoryActivity();
			this.PopulatePrintObjectRemovalContrlReport = new PopulatePrintObjectFromControlMessageActivity();
			this.LookupBadgeFromPimaForRemovalContrlReport = new LookupBadgeFromPimaActivity();
			this.GetUserFromRemoval = new DetermineUserFromRemovalActivity();
			this.GetDetailsForRemovalContrlReport = new CodeActivity();
			this.UpdateAgentInventoryStatusToInventoryError = new UpdateAgentInventoryStatusActivity();
			this.GetAgentInventoryFromRemoval = new CodeActivity();
			this.TranslateContrlResponseMessageAndPopulateAgentInventory = new TranslateEdiMessageAndPopulateRecordActivity();
			this.CheckNctsCommunicationProblemForUnloadingRemarks = new IfElseActivity();
			this.CheckNctsContrlMessageForUnloadingRemarks = new CodeActivity();
			this.CheckNctsCommunicationProblemForArrival = new IfElseActivity();
			this.CheckNctsContrlMessageForArrival = new CodeActivity();
			this.CheckNctsCommunicationProblemForDeclaration = new IfElseActivity();
			this.CheckNctsContrlMessageForDeclaration = new CodeActivity();
			this.PrintContrlReportForDepRecord = new PrintReportActivity();
			this.PopulatePrintObjectFromContrlForDepRecord = new PopulatePrintObjectFromControlMessageActivity();
			this.GetReferencesForDepContrlReport = new CodeActivity();
			this.LookupBadgeFromContrlSenderPima = new LookupBadgeFromPimaActivity();
			this.SetCodeTypeForContrlMessageForDep = new CodeActivity();
			this.GetPrintConfigurationFromDepHeader = new GetPrintConfigurationFromDepHeaderActivity();
			this.GetUserAssociatedWithDepRecord = new GetUserIdFromDepHeaderActivity();
			this.PrintContrlReportForJob = new PrintReportActivity();
			this.PopulatePrintObjectFromControlMessage = new PopulatePrintObjectFromControlMessageActivity();
			this.GetJobReferenceForReportDetails = new CodeActivity();
			this.LookupBadgeFromPimaForContrlMessage = new LookupBadgeFromPimaActivity();
			this.SetCodeTypeForContrlMessage = new CodeActivity();
			this.GetPrintConfigurationForJob = new GetPrintConfigurationFromJobHeaderActivity();
			this.GetUserAssociatedWithJob = new DetermineUserFromJobHeaderActivity();
			this.PrintContrlReport = new PrintReportActivity();
			this.GetPrintConfigurationFromDeclaration = new GetPrintConfigurationFromDeclarationActivity();
			this.PopulatePrintObjectFromContrlMessage = new PopulatePrintObjectFromControlMessageActivity();
			this.LookupContrlSenderFromMessage = new LookupBadgeFromPimaActivity();
			this.SetCodeTypeForDeclaration = new CodeActivity();
			this.GetDetailsForContrlReport = new CodeActivity();
			this.DetermineUserFromDeclaration = new DetermineUserFromDeclarationActivity();
			this.UpdateInventoryIfGatewayIsCcsuk = new IfElseActivity();
			this.CheckJobLinkedToDeclaration = new IfElseActivity();
			this.GetJobLinkedToDeclaration = new GetJobHeaderFromDeclarationActivity();
			this.PublishDeclarationErrorResponse = new PublishGlobalNotificationActivity();
			this.ProcessUkctrlResponseToErrorMessage = new ExecuteProcessUkctrlResponseToErrorMessageActivity();
			this.ProcessContrlResponse = new ProcessErrorCusresResponseActivity();
			this.WasErtsRecordFound = new IfElseActivity();
			this.FindErtsRecordFromContrlMessage = new FindErtsRecordFromContrlMessageActivity();
			this.MessageLogExists = new IfElseBranchActivity();
			this.RemovalType = new IfElseBranchActivity();
			this.NctsUnloadingRemarksType = new IfElseBranchActivity();
			this.NctsArrivalType = new IfElseBranchActivity();
			this.NctsDeclarationType = new IfElseBranchActivity();
			this.DepHeaderType = new IfElseBranchActivity();
			this.JobHeaderType = new IfElseBranchActivity();
			this.DeclarationType = new IfElseBranchActivity();
			this.ErtsInventoryType = new IfElseBranchActivity();
			this.ThrowAfterLogging = new ThrowActivity();
			this.NotifyWorkflowFailure = new PublishGlobalNotificationActivity();
			this.DoesMessageLogExist = new IfElseActivity();
			this.LogException = new EnterpriseLibraryLogExceptionActivity();
			this.LogUnableToFindOriginatingRecord = new EnterpriseLibraryLogTextActivity();
			this.CheckBusinessObjectType = new IfElseActivity();
			this.FaultHandler = new FaultHandlerActivity();
			this.LogCancellation = new EnterpriseLibraryLogTextActivity();
			this.OriginatingBusinessObjectNotFound = new IfElseBranchActivity();
			this.OriginatingBusinessObjectFound = new IfElseBranchActivity();
			this.FaultHandlers = new FaultHandlersActivity();
			this.CancellationHandler = new CancellationHandlerActivity();
			this.WasOriginatingBusinessObjectFound = new IfElseActivity();
			this.GetOriginatingBusinessObject = new GetOriginatingBusinessObjectFromMessageActivity();
			this.RetrieveMessageLogFromMessage = new RetrieveMessageLogFromMessageActivity();
			// 
			// UpdateStatusOnAgentInventory
			// 
			activitybind1.Name = "ProcessUnsolicitedContrlMessageWorkflow";
			activitybind1.Path = "AgentInventoryId";
			this.UpdateStatusOnAgentInventory.InventoryStatus = InventoryStatusEnum.ContrlReceived;
			this.UpdateStatusOnAgentInventory.Name = "UpdateStatusOnAgentInventory";
			this.UpdateStatusOnAgentInventory.SetBinding(UpdateStatusOnAgentInventoryActivity.BusinessObjectIdProperty, activitybind1);
			// 
			// InventoryIsFound
			// 
			this.InventoryIsFound.Activities.Add(this.UpdateStatusOnAgentInventory);
			ruleconditionreference1.ConditionName = "InventoryIsFound";
			this.InventoryIsFound.Condition = ruleconditionreference1;
			this.InventoryIsFound.Name = "InventoryIsFound";
			// 
			// PublishNctsMovementFromUnloadingRemarksUpdate
			// 
			activitybind2.Name = "GetNctsMovementFromUnloadingRemarks";
			activitybind2.Path = "NctsMovementSummary";
			this.PublishNctsMovementFromUnloadingRemarksUpdate.EventName = "nctsMovementStatusChanged";
			this.PublishNctsMovementFromUnloadingRemarksUpdate.Name = "PublishNctsMovementFromUnloadingRemarksUpdate";
			this.PublishNctsMovementFromUnloadingRemarksUpdate.SetBinding(PublishGlobalNotificationActivity.ContentToSendProperty, activitybind2);
			// 
			// setNctsStatusDescriptionsActivity3
			// 
			activitybind3.Name = "ProcessUnsolicitedContrlMessageWorkflow";
			activitybind3.Path = "MessageToProcess";
			this.setNctsStatusDescriptionsActivity3.Name = "setNctsStatusDescriptionsActivity3";
			this.setNctsStatusDescriptionsActivity3.NctsArrivalSummary = null;
			this.setNctsStatusDescriptionsActivity3.NctsDeclarationSummary = null;
			activitybind4.Name = "GetNctsMovementFromUnloadingRemarks";
			activitybind4.Path = "NctsMovementSummary";
			this.setNctsStatusDescriptionsActivity3.SetBinding(SetNctsStatusDescriptionsActivity.MessageProperty, activitybind3);
			this.setNctsStatusDescriptionsActivity3.SetBinding(SetNctsStatusDescriptionsActivity.NctsMovementSummaryProperty, activitybind4);
			// 
			// SetMovementStatusToUnloadingRemarksTransmissionFailed
			// 
			this.SetMovementStatusToUnloadingRemarksTransmissionFailed.Name = "SetMovementStatusToUnloadingRemarksTransmissionFailed";
			activitybind5.Name = "GetNctsMovementFromUnloadingRemarks";
			activitybind5.Path = "NctsMovementSummary";
			this.SetMovementStatusToUnloadingRemarksTransmissionFailed.NctsStatusEnum = NctsStatusEnum.UnloadingRemarksTransmissionFailed;
			this.SetMovementStatusToUnloadingRemarksTransmissionFailed.SetBinding(SetNctsStatusOnMovementActivity.NctsMovementSummaryProperty, activitybind5);
			// 
			// GetNctsMovementFromUnloadingRemarks
			// 
			this.GetNctsMovementFromUnloadingRemarks.Name = "GetNctsMovementFromUnloadingRemarks";
			activitybind6.Name = "GetOriginatingBusinessObject";
			activitybind6.Path = "OriginalBusinessObjectSummary";
			this.GetNctsMovementFromUnloadingRemarks.SetBinding(GetNctsMovementFromUnloadingRemarksActivity.NctsUnloadingRemarksSummaryProperty, activitybind6);
			// 
			// PublishNctsMovementFromArrivalUpdate
			// 
			activitybind7.Name = "GetNctsMovementFromNctsArrival";
			activitybind7.Path = "NctsMovementSummary";
			this.PublishNctsMovementFromArrivalUpdate.EventName = "nctsMovementStatusChanged";
			this.PublishNctsMovementFromArrivalUpdate.Name = "PublishNctsMovementFromArrivalUpdate";
			this.PublishNctsMovementFromArrivalUpdate.SetBinding(PublishGlobalNotificationActivity.ContentToSendProperty, activitybind7);
			// 
			// PublishNctsArrivalUpdate
			// 
			activitybind8.Name = "GetOriginatingBusinessObject";
			activitybind8.Path = "OriginalBusinessObjectSummary";
			this.PublishNctsArrivalUpdate.EventName = "nctsArrivalStatusChanged";
			this.PublishNctsArrivalUpdate.Name = "PublishNctsArrivalUpdate";
			this.PublishNctsArrivalUpdate.SetBinding(PublishGlobalNotificationActivity.ContentToSendProperty, activitybind8);
			// 
			// setNctsStatusDescriptionsActivity2
			// 
			activitybind9.Name = "ProcessUnsolicitedContrlMessageWorkflow";
			activitybind9.Path = "MessageToProcess";
			this.setNctsStatusDescriptionsActivity2.Name = "setNctsStatusDescriptionsActivity2";
			activitybind10.Name = "GetOriginatingBusinessObject";
			activitybind10.Path = "OriginalBusinessObjectSummary";
			this.setNctsStatusDescriptionsActivity2.NctsDeclarationSummary = null;
			activitybind11.Name = "GetNctsMovementFromNctsArrival";
			activitybind11.Path = "NctsMovementSummary";
			this.setNctsStatusDescriptionsActivity2.SetBinding(SetNctsStatusDescriptionsActivity.MessageProperty, activitybind9);
			this.setNctsStatusDescriptionsActivity2.SetBinding(SetNctsStatusDescriptionsActivity.NctsArrivalSummaryProperty, activitybind10);
			this.setNctsStatusDescriptionsActivity2.SetBinding(SetNctsStatusDescriptionsActivity.NctsMovementSummaryProperty, activitybind11);
			// 
			// SetMovementStatusToArrivalTransmissionFailed
			// 
			this.SetMovementStatusToArrivalTransmissionFailed.Name = "SetMovementStatusToArrivalTransmissionFailed";
			activitybind12.Name = "GetNctsMovementFromNctsArrival";
			activitybind12.Path = "NctsMovementSummary";
			this.SetMovementStatusToArrivalTransmissionFailed.NctsStatusEnum = NctsStatusEnum.ArrivalTransmissionFailed;
			this.SetMovementStatusToArrivalTransmissionFailed.SetBinding(SetNctsStatusOnMovementActivity.NctsMovementSummaryProperty, activitybind12);
			// 
			// GetNctsMovementFromNctsArrival
			// 
			this.GetNctsMovementFromNctsArrival.Name = "GetNctsMovementFromNctsArrival";
			activitybind13.Name = "GetOriginatingBusinessObject";
			activitybind13.Path = "OriginalBusinessObjectSummary";
			this.GetNctsMovementFromNctsArrival.SetBinding(GetNctsMovementFromNctsArrivalActivity.NctsArrivalSummaryProperty, activitybind13);
			// 
			// SetTransmissionFailedOnNctsArrival
			// 
			this.SetTransmissionFailedOnNctsArrival.Name = "SetTransmissionFailedOnNctsArrival";
			this.SetTransmissionFailedOnNctsArrival.NctsArrivalStatusEnum = ArrivalStatusEnum.TransmissionFailed;
			activitybind14.Name = "GetOriginatingBusinessObject";
			activitybind14.Path = "OriginalBusinessObjectSummary";
			this.SetTransmissionFailedOnNctsArrival.SetBinding(SetNctsArrivalStatusActivity.NctsArrivalSummaryProperty, activitybind14);
			// 
			// PublishNctsMovementFromDeclarationUpdate
			// 
			activitybind15.Name = "GetNctsMovementFromNctsDeclaration";
			activitybind15.Path = "NctsMovementSummary";
			this.PublishNctsMovementFromDeclarationUpdate.EventName = "nctsMovementStatusChanged";
			this.PublishNctsMovementFromDeclarationUpdate.Name = "PublishNctsMovementFromDeclarationUpdate";
			this.PublishNctsMovementFromDeclarationUpdate.SetBinding(PublishGlobalNotificationActivity.ContentToSendProperty, activitybind15);
			// 
			// PublishNctsDeclarationUpdate
			// 
			activitybind16.Name = "GetOriginatingBusinessObject";
			activitybind16.Path = "OriginalBusinessObjectSummary";
			this.PublishNctsDeclarationUpdate.EventName = "nctsDeclarationStatusChanged";
			this.PublishNctsDeclarationUpdate.Name = "PublishNctsDeclarationUpdate";
			this.PublishNctsDeclarationUpdate.SetBinding(PublishGlobalNotificationActivity.ContentToSendProperty, activitybind16);
			// 
			// setNctsStatusDescriptionsActivity1
			// 
			activitybind17.Name = "ProcessUnsolicitedContrlMessageWorkflow";
			activitybind17.Path = "MessageToProcess";
			this.setNctsStatusDescriptionsActivity1.Name = "setNctsStatusDescriptionsActivity1";
			this.setNctsStatusDescriptionsActivity1.NctsArrivalSummary = null;
			activitybind18.Name = "GetOriginatingBusinessObject";
			activitybind18.Path = "OriginalBusinessObjectSummary";
			activitybind19.Name = "GetNctsMovementFromNctsDeclaration";
			activitybind19.Path = "NctsMovementSummary";
			this.setNctsStatusDescriptionsActivity1.SetBinding(SetNctsStatusDescriptionsActivity.MessageProperty, activitybind17);
			this.setNctsStatusDescriptionsActivity1.SetBinding(SetNctsStatusDescriptionsActivity.NctsDeclarationSummaryProperty, activitybind18);
			this.setNctsStatusDescriptionsActivity1.SetBinding(SetNctsStatusDescriptionsActivity.NctsMovementSummaryProperty, activitybind19);
			// 
			// SetMovementStatusToDeclarationTransmissionFailed
			// 
			this.SetMovementStatusToDeclarationTransmissionFailed.Name = "SetMovementStatusToDeclarationTransmissionFailed";
			activitybind20.Name = "GetNctsMovementFromNctsDeclaration";
			activitybind20.Path = "NctsMovementSummary";
			this.SetMovementStatusToDeclarationTransmissionFailed.NctsStatusEnum = NctsStatusEnum.DeclarationTransmissionFailed;
			this.SetMovementStatusToDeclarationTransmissionFailed.SetBinding(SetNctsStatusOnMovementActivity.NctsMovementSummaryProperty, activitybind20);
			// 
			// GetNctsMovementFromNctsDeclaration
			// 
			this.GetNctsMovementFromNctsDeclaration.Name = "GetNctsMovementFromNctsDeclaration";
			activitybind21.Name = "GetOriginatingBusinessObject";
			activitybind21.Path = "OriginalBusinessObjectSummary";
			this.GetNctsMovementFromNctsDeclaration.SetBinding(GetNctsMovementFromNctsDeclarationActivity.NctsDeclarationSummaryProperty, activitybind21);
			// 
			// SetTransmissionFailedOnNctsDeclaration
			// 
			this.SetTransmissionFailedOnNctsDeclaration.Name = "SetTransmissionFailedOnNctsDeclaration";
			this.SetTransmissionFailedOnNctsDeclaration.NctsDeclarationStatusEnum = NctsDeclarationStatusEnum.TransmissionFailed;
			activitybind22.Name = "GetOriginatingBusinessObject";
			activitybind22.Path = "OriginalBusinessObjectSummary";
			this.SetTransmissionFailedOnNctsDeclaration.SetBinding(SetNctsDeclarationStatusActivity.NctsDeclarationSummaryProperty, activitybind22);
			// 
			// IsInventoryFound
			// 
			this.IsInventoryFound.Activities.Add(this.InventoryIsFound);
			this.IsInventoryFound.Name = "IsInventoryFound";
			// 
			// CheckForRelatedAgentInventory
			// 
			this.CheckForRelatedAgentInventory.Name = "CheckForRelatedAgentInventory";
			this.CheckForRelatedAgentInventory.ExecuteCode += new EventHandler(this.GetInventoryRelatedToDeclaration);
			// 
			// PublishJobUpdated
			// 
			activitybind23.Name = "GetJobLinkedToDeclaration";
			activitybind23.Path = "JobHeaderSummary";
			this.PublishJobUpdated.EventName = "jobUpdated";
			this.PublishJobUpdated.Name = "PublishJobUpdated";
			this.PublishJobUpdated.SetBinding(PublishEntityIdentiferActivity.ContentToSendProperty, activitybind23);
			// 
			// LogUnableToFindRecord
			// 
			this.LogUnableToFindRecord.LogPriority = Priority.Low;
			this.LogUnableToFindRecord.Name = "LogUnableToFindRecord";
			this.LogUnableToFindRecord.TextToLog = "Unable to find Erts record in Contrl message";
			// 
			// NotifyContrlReceived
			// 
			activitybind24.Name = "FindErtsRecordFromContrlMessage";
			activitybind24.Path = "BusinessObject";
			this.NotifyContrlReceived.EventName = "contrlMessageRecievedForErts";
			this.NotifyContrlReceived.Name = "NotifyContrlReceived";
			this.NotifyContrlReceived.SetBinding(PublishGlobalNotificationActivity.ContentToSendProperty, activitybind24);
			// 
			// PrintContrlForErtsRecord
			// 
			activitybind25.Name = "DetermineUserFromErtsRecord";
			activitybind25.Path = "UserName";
			activitybind26.Name = "GetPrintConfigurationFromErtsRecord";
			activitybind26.Path = "Badge";
			this.PrintContrlForErtsRecord.Name = "PrintContrlForErtsRecord";
			activitybind27.Name = "PopulatePrintObjectErtsContrlReport";
			activitybind27.Path = "ObjectToPrint";
			activitybind28.Name = "GetPrintConfigurationFromErtsRecord";
			activitybind28.Path = "PrintClientName";
			activitybind29.Name = "ProcessUnsolicitedContrlMessageWorkflow";
			activitybind29.Path = "ConsignmentReference";
			this.PrintContrlForErtsRecord.ReportName = "ContrlReport";
			activitybind30.Name = "GetPrintConfigurationFromErtsRecord";
			activitybind30.Path = "UserRole";
			this.PrintContrlForErtsRecord.SetBinding(PrintReportActivity.ReferenceNumberProperty, activitybind29);
			this.PrintContrlForErtsRecord.SetBinding(PrintReportActivity.PrintClientNameProperty, activitybind28);
			this.PrintContrlForErtsRecord.SetBinding(PrintReportActivity.UserRoleProperty, activitybind30);
			this.PrintContrlForErtsRecord.SetBinding(PrintReportActivity.AuthorProperty, activitybind25);
			this.PrintContrlForErtsRecord.SetBinding(PrintReportActivity.BadgeCodeProperty, activitybind26);
			this.PrintContrlForErtsRecord.SetBinding(PrintReportActivity.ObjectToPrintProperty, activitybind27);
			// 
			// GetPrintConfigurationFromErtsRecord
			// 
			activitybind31.Name = "GetOriginatingBusinessObject";
			activitybind31.Path = "OriginalBusinessObjectSummary";
			this.GetPrintConfigurationFromErtsRecord.Name = "GetPrintConfigurationFromErtsRecord";
			activitybind32.Name = "DetermineUserFromErtsRecord";
			activitybind32.Path = "UserId";
			this.GetPrintConfigurationFromErtsRecord.SetBinding(ConfigureUserPrintingFromErtsRecordActivity.ErtsInventoryBusinessObjectSummaryProperty, activitybind31);
			this.GetPrintConfigurationFromErtsRecord.SetBinding(ConfigureUserPrintingFromErtsRecordActivity.UserIdProperty, activitybind32);
			// 
			// PopulatePrintObjectErtsContrlReport
			// 
			activitybind33.Name = "ProcessUnsolicitedContrlMessageWorkflow";
			activitybind33.Path = "ConsignmentReference";
			activitybind34.Name = "ProcessUnsolicitedContrlMessageWorkflow";
			activitybind34.Path = "MessageToProcess";
			activitybind35.Name = "ProcessUnsolicitedContrlMessageWorkflow";
			activitybind35.Path = "SourceGateway";
			this.PopulatePrintObjectErtsContrlReport.JobReference = null;
			this.PopulatePrintObjectErtsContrlReport.Name = "PopulatePrintObjectErtsContrlReport";
			activitybind36.Name = "DetermineUserFromErtsRecord";
			activitybind36.Path = "UserName";
			activitybind37.Name = "LookupBadgeFromPimaForErtsContrlReport";
			activitybind37.Path = "Badge";
			this.PopulatePrintObjectErtsContrlReport.SetBinding(PopulatePrintObjectFromControlMessageActivity.ContrlMessageProperty, activitybind34);
			this.PopulatePrintObjectErtsContrlReport.SetBinding(PopulatePrintObjectFromControlMessageActivity.SenderProperty, activitybind37);
			this.PopulatePrintObjectErtsContrlReport.SetBinding(PopulatePrintObjectFromControlMessageActivity.ConsignmentReferenceProperty, activitybind33);
			this.PopulatePrintObjectErtsContrlReport.SetBinding(PopulatePrintObjectFromControlMessageActivity.RecipientProperty, activitybind36);
			this.PopulatePrintObjectErtsContrlReport.SetBinding(PopulatePrintObjectFromControlMessageActivity.GatewayNameProperty, activitybind35);
			// 
			// LookupBadgeFromPimaForErtsContrlReport
			// 
			this.LookupBadgeFromPimaForErtsContrlReport.CodeType = CodeType.OutputStreet;
			activitybind38.Name = "ProcessUnsolicitedContrlMessageWorkflow";
			activitybind38.Path = "SourceGateway";
			activitybind39.Name = "ProcessUnsolicitedContrlMessageWorkflow";
			activitybind39.Path = "MessageToProcess";
			this.LookupBadgeFromPimaForErtsContrlReport.Name = "LookupBadgeFromPimaForErtsContrlReport";
			activitybind40.Name = "ProcessUnsolicitedContrlMessageWorkflow";
			activitybind40.Path = "MessageToProcess.SenderAddress";
			this.LookupBadgeFromPimaForErtsContrlReport.SetBinding(LookupBadgeFromPimaActivity.GatewayNameProperty, activitybind38);
			this.LookupBadgeFromPimaForErtsContrlReport.SetBinding(LookupBadgeFromPimaActivity.MessageProperty, activitybind39);
			this.LookupBadgeFromPimaForErtsContrlReport.SetBinding(LookupBadgeFromPimaActivity.PimaAddressProperty, activitybind40);
			// 
			// DetermineUserFromErtsRecord
			// 
			activitybind41.Name = "GetOriginatingBusinessObject";
			activitybind41.Path = "OriginalBusinessObjectSummary";
			this.DetermineUserFromErtsRecord.Name = "DetermineUserFromErtsRecord";
			this.DetermineUserFromErtsRecord.SetBinding(DetermineUserFromErtsInventoryActivity.ErtsSummaryProperty, activitybind41);
			// 
			// GetDetailsForErtsContrlReport
			// 
			this.GetDetailsForErtsContrlReport.Name = "GetDetailsForErtsContrlReport";
			this.GetDetailsForErtsContrlReport.ExecuteCode += new EventHandler(this.GetErtsContrlReportDetails);
			// 
			// SetErtsStateToInventoryError
			// 
			activitybind42.Name = "FindErtsRecordFromContrlMessage";
			activitybind42.Path = "BusinessObject.Id";
			this.SetErtsStateToInventoryError.ErtsInventoryStatus = ErtsInventoryStatusEnum.InventoryError;
			this.SetErtsStateToInventoryError.Name = "SetErtsStateToInventoryError";
			this.SetErtsStateToInventoryError.SetBinding(UpdateStatusForErtsInventoryActivity.BusinessObjectIdProperty, activitybind42);
			// 
			// TranslateEdiMessageAndPopulateRecord
			// 
			activitybind43.Name = "FindErtsRecordFromContrlMessage";
			activitybind43.Path = "BusinessObject";
			activitybind44.Name = "ProcessUnsolicitedContrlMessageWorkflow";
			activitybind44.Path = "SourceGateway";
			this.TranslateEdiMessageAndPopulateRecord.Name = "TranslateEdiMessageAndPopulateRecord";
			activitybind45.Name = "ProcessUnsolicitedContrlMessageWorkflow";
			activitybind45.Path = "MessageToProcess";
			this.TranslateEdiMessageAndPopulateRecord.SetBinding(TranslateEdiMessageAndPopulateRecordActivity.BusinessObjectSummaryProperty, activitybind43);
			this.TranslateEdiMessageAndPopulateRecord.SetBinding(TranslateEdiMessageAndPopulateRecordActivity.GatewayNameProperty, activitybind44);
			this.TranslateEdiMessageAndPopulateRecord.SetBinding(TranslateEdiMessageAndPopulateRecordActivity.SourceMessageProperty, activitybind45);
			// 
			// LogContrlMessageReceivedForErts
			// 
			this.LogContrlMessageReceivedForErts.LogPriority = Priority.Low;
			this.LogContrlMessageReceivedForErts.Name = "LogContrlMessageReceivedForErts";
			this.LogContrlMessageReceivedForErts.TextToLog = "A Contrl message was recieved for ERTS Message";
			// 
			// UnloadingRemarksCommunicationProblem
			// 
			this.UnloadingRemarksCommunicationProblem.Activities.Add(this.GetNctsMovementFromUnloadingRemarks);
			this.UnloadingRemarksCommunicationProblem.Activities.Add(this.SetMovementStatusToUnloadingRemarksTransmissionFailed);
			this.UnloadingRemarksCommunicationProblem.Activities.Add(this.setNctsStatusDescriptionsActivity3);
			this.UnloadingRemarksCommunicationProblem.Activities.Add(this.PublishNctsMovementFromUnloadingRemarksUpdate);
			ruleconditionreference2.ConditionName = "IsNctsCommunicationProblem";
			this.UnloadingRemarksCommunicationProblem.Condition = ruleconditionreference2;
			this.UnloadingRemarksCommunicationProblem.Name = "UnloadingRemarksCommunicationProblem";
			// 
			// ArrivalCommunicationProblem
			// 
			this.ArrivalCommunicationProblem.Activities.Add(this.SetTransmissionFailedOnNctsArrival);
			this.ArrivalCommunicationProblem.Activities.Add(this.GetNctsMovementFromNctsArrival);
			this.ArrivalCommunicationProblem.Activities.Add(this.SetMovementStatusToArrivalTransmissionFailed);
			this.ArrivalCommunicationProblem.Activities.Add(this.setNctsStatusDescriptionsActivity2);
			this.ArrivalCommunicationProblem.Activities.Add(this.PublishNctsArrivalUpdate);
			this.ArrivalCommunicationProblem.Activities.Add(this.PublishNctsMovementFromArrivalUpdate);
			ruleconditionreference3.ConditionName = "IsNctsCommunicationProblem";
			this.ArrivalCommunicationProblem.Condition = ruleconditionreference3;
			this.ArrivalCommunicationProblem.Name = "ArrivalCommunicationProblem";
			// 
			// DeclarationCommunicationProblem
			// 
			this.DeclarationCommunicationProblem.Activities.Add(this.SetTransmissionFailedOnNctsDeclaration);
			this.DeclarationCommunicationProblem.Activities.Add(this.GetNctsMovementFromNctsDeclaration);
			this.DeclarationCommunicationProblem.Activities.Add(this.SetMovementStatusToDeclarationTransmissionFailed);
			this.DeclarationCommunicationProblem.Activities.Add(this.setNctsStatusDescriptionsActivity1);
			this.DeclarationCommunicationProblem.Activities.Add(this.PublishNctsDeclarationUpdate);
			this.DeclarationCommunicationProblem.Activities.Add(this.PublishNctsMovementFromDeclarationUpdate);
			ruleconditionreference4.ConditionName = "IsNctsCommunicationProblem";
			this.DeclarationCommunicationProblem.Condition = ruleconditionreference4;
			this.DeclarationCommunicationProblem.Name = "DeclarationCommunicationProblem";
			// 
			// GatewayIsCcsukForControl
			// 
			this.GatewayIsCcsukForControl.Activities.Add(this.CheckForRelatedAgentInventory);
			this.GatewayIsCcsukForControl.Activities.Add(this.IsInventoryFound);
			ruleconditionreference5.ConditionName = "CheckGatewayIsCcsuk";
			this.GatewayIsCcsukForControl.Condition = ruleconditionreference5;
			this.GatewayIsCcsukForControl.Name = "GatewayIsCcsukForControl";
			// 
			// JobIsLinked
			// 
			this.JobIsLinked.Activities.Add(this.PublishJobUpdated);
			ruleconditionreference6.ConditionName = "IsDeclarationLinkedToJob";
			this.JobIsLinked.Condition = ruleconditionreference6;
			this.JobIsLinked.Name = "JobIsLinked";
			// 
			// ErtsRecordWasNotFound
			// 
			this.ErtsRecordWasNotFound.Activities.Add(this.LogUnableToFindRecord);
			this.ErtsRecordWasNotFound.Name = "ErtsRecordWasNotFound";
			// 
			// ErtsRecordWasFound
			// 
			this.ErtsRecordWasFound.Activities.Add(this.LogContrlMessageReceivedForErts);
			this.ErtsRecordWasFound.Activities.Add(this.TranslateEdiMessageAndPopulateRecord);
			this.ErtsRecordWasFound.Activities.Add(this.SetErtsStateToInventoryError);
			this.ErtsRecordWasFound.Activities.Add(this.GetDetailsForErtsContrlReport);
			this.ErtsRecordWasFound.Activities.Add(this.DetermineUserFromErtsRecord);
			this.ErtsRecordWasFound.Activities.Add(this.LookupBadgeFromPimaForErtsContrlReport);
			this.ErtsRecordWasFound.Activities.Add(this.PopulatePrintObjectErtsContrlReport);
			this.ErtsRecordWasFound.Activities.Add(this.GetPrintConfigurationFromErtsRecord);
			this.ErtsRecordWasFound.Activities.Add(this.PrintContrlForErtsRecord);
			this.ErtsRecordWasFound.Activities.Add(this.NotifyContrlReceived);
			ruleconditionreference7.ConditionName = "ErtsRecordFound";
			this.ErtsRecordWasFound.Condition = ruleconditionreference7;
			this.ErtsRecordWasFound.Name = "ErtsRecordWasFound";
			// 
			// UpdateMessageLogWithWorkflowFailure
			// 
			activitybind46.Name = "RetrieveMessageLogFromMessage";
			activitybind46.Path = "RetrievedMessageLog";
			this.UpdateMessageLogWithWorkflowFailure.Name = "UpdateMessageLogWithWorkflowFailure";
			this.UpdateMessageLogWithWorkflowFailure.SetBinding(UpdateMessageLogWithWorkflowFailureActivity.MessageLogSummaryProperty, activitybind46);
			// 
			// PublishAgentInventoryStatusUpdate
			// 
			activitybind47.Name = "ProcessUnsolicitedContrlMessageWorkflow";
			activitybind47.Path = "RemovalAgentInventorySummary";
			this.PublishAgentInventoryStatusUpdate.EventName = "agentInventoryUpdate";
			this.PublishAgentInventoryStatusUpdate.Name = "PublishAgentInventoryStatusUpdate";
			this.PublishAgentInventoryStatusUpdate.SetBinding(PublishGlobalNotificationActivity.ContentToSendProperty, activitybind47);
			// 
			// PrintContrlForRemoval
			// 
			activitybind48.Name = "GetUserFromRemoval";
			activitybind48.Path = "UserName";
			activitybind49.Name = "GetPrintConfigurationFromRemovalAgentInventory";
			activitybind49.Path = "Badge";
			this.PrintContrlForRemoval.Name = "PrintContrlForRemoval";
			activitybind50.Name = "PopulatePrintObjectRemovalContrlReport";
			activitybind50.Path = "ObjectToPrint";
			activitybind51.Name = "GetPrintConfigurationFromRemovalAgentInventory";
			activitybind51.Path = "PrintClientName";
			activitybind52.Name = "ProcessUnsolicitedContrlMessageWorkflow";
			activitybind52.Path = "ConsignmentReference";
			this.PrintContrlForRemoval.ReportName = "ContrlReport";
			activitybind53.Name = "GetPrintConfigurationFromRemovalAgentInventory";
			activitybind53.Path = "UserRole";
			this.PrintContrlForRemoval.SetBinding(PrintReportActivity.ReferenceNumberProperty, activitybind52);
			this.PrintContrlForRemoval.SetBinding(PrintReportActivity.PrintClientNameProperty, activitybind51);
			this.PrintContrlForRemoval.SetBinding(PrintReportActivity.UserRoleProperty, activitybind53);
			this.PrintContrlForRemoval.SetBinding(PrintReportActivity.AuthorProperty, activitybind48);
			this.PrintContrlForRemoval.SetBinding(PrintReportActivity.BadgeCodeProperty, activitybind49);
			this.PrintContrlForRemoval.SetBinding(PrintReportActivity.ObjectToPrintProperty, activitybind50);
			// 
			// GetPrintConfigurationFromRemovalAgentInventory
			// 
			activitybind54.Name = "ProcessUnsolicitedContrlMessageWorkflow";
			activitybind54.Path = "RemovalAgentInventorySummary";
			this.GetPrintConfigurationFromRemovalAgentInventory.Name = "GetPrintConfigurationFromRemovalAgentInventory";
			activitybind55.Name = "GetUserFromRemoval";
			activitybind55.Path = "UserId";
			this.GetPrintConfigurationFromRemovalAgentInventory.SetBinding(GetPrintClientConfigurationFromAgentInventoryActivity.AgentInventoryBusinessObjectSummaryProperty, activitybind54);
			this.GetPrintConfigurationFromRemovalAgentInventory.SetBinding(GetPrintClientConfigurationFromAgentInventoryActivity.UserIdProperty, activitybind55);
			// 
			// PopulatePrintObjectRemovalContrlReport
			// 
			activitybind56.Name = "ProcessUnsolicitedContrlMessageWorkflow";
			activitybind56.Path = "ConsignmentReference";
			activitybind57.Name = "ProcessUnsolicitedContrlMessageWorkflow";
			activitybind57.Path = "MessageToProcess";
			activitybind58.Name = "ProcessUnsolicitedContrlMessageWorkflow";
			activitybind58.Path = "SourceGateway";
			activitybind59.Name = "ProcessUnsolicitedContrlMessageWorkflow";
			activitybind59.Path = "JobReference";
			this.PopulatePrintObjectRemovalContrlReport.Name = "PopulatePrintObjectRemovalContrlReport";
			activitybind60.Name = "GetUserFromRemoval";
			activitybind60.Path = "UserName";
			activitybind61.Name = "LookupBadgeFromPimaForRemovalContrlReport";
			activitybind61.Path = "Badge";
			this.PopulatePrintObjectRemovalContrlReport.SetBinding(PopulatePrintObjectFromControlMessageActivity.ContrlMessageProperty, activitybind57);
			this.PopulatePrintObjectRemovalContrlReport.SetBinding(PopulatePrintObjectFromControlMessageActivity.SenderProperty, activitybind61);
			this.PopulatePrintObjectRemovalContrlReport.SetBinding(PopulatePrintObjectFromControlMessageActivity.ConsignmentReferenceProperty, activitybind56);
			this.PopulatePrintObjectRemovalContrlReport.SetBinding(PopulatePrintObjectFromControlMessageActivity.RecipientProperty, activitybind60);
			this.PopulatePrintObjectRemovalContrlReport.SetBinding(PopulatePrintObjectFromControlMessageActivity.JobReferenceProperty, activitybind59);
			this.PopulatePrintObjectRemovalContrlReport.SetBinding(PopulatePrintObjectFromControlMessageActivity.GatewayNameProperty, activitybind58);
			// 
			// LookupBadgeFromPimaForRemovalContrlReport
			// 
			this.LookupBadgeFromPimaForRemovalContrlReport.CodeType = CodeType.OutputStreet;
			activitybind62.Name = "ProcessUnsolicitedContrlMessageWorkflow";
			activitybind62.Path = "SourceGateway";
			activitybind63.Name = "ProcessUnsolicitedContrlMessageWorkflow";
			activitybind63.Path = "MessageToProcess";
			this.LookupBadgeFromPimaForRemovalContrlReport.Name = "LookupBadgeFromPimaForRemovalContrlReport";
			activitybind64.Name = "ProcessUnsolicitedContrlMessageWorkflow";
			activitybind64.Path = "MessageToProcess.SenderAddress";
			this.LookupBadgeFromPimaForRemovalContrlReport.SetBinding(LookupBadgeFromPimaActivity.GatewayNameProperty, activitybind62);
			this.LookupBadgeFromPimaForRemovalContrlReport.SetBinding(LookupBadgeFromPimaActivity.MessageProperty, activitybind63);
			this.LookupBadgeFromPimaForRemovalContrlReport.SetBinding(LookupBadgeFromPimaActivity.PimaAddressProperty, activitybind64);
			// 
			// GetUserFromRemoval
			// 
			this.GetUserFromRemoval.Name = "GetUserFromRemoval";
			activitybind65.Name = "GetOriginatingBusinessObject";
			activitybind65.Path = "OriginalBusinessObjectSummary";
			this.GetUserFromRemoval.SetBinding(DetermineUserFromRemovalActivity.RemovalSummaryProperty, activitybind65);
			// 
			// GetDetailsForRemovalContrlReport
			// 
			this.GetDetailsForRemovalContrlReport.Name = "GetDetailsForRemovalContrlReport";
			this.GetDetailsForRemovalContrlReport.ExecuteCode += new EventHandler(this.GetReportDetailsForRemovalContrl);
			// 
			// UpdateAgentInventoryStatusToInventoryError
			// 
			activitybind66.Name = "ProcessUnsolicitedContrlMessageWorkflow";
			activitybind66.Path = "RemovalAgentInventorySummary";
			activitybind67.Name = "GetOriginatingBusinessObject";
			activitybind67.Path = "OriginalBusinessObjectSummary";
			this.UpdateAgentInventoryStatusToInventoryError.InventoryStatus = InventoryStatusEnum.InventoryError;
			this.UpdateAgentInventoryStatusToInventoryError.Name = "UpdateAgentInventoryStatusToInventoryError";
			this.UpdateAgentInventoryStatusToInventoryError.SetBinding(UpdateAgentInventoryStatusActivity.BusinessObjectProperty, activitybind67);
			this.UpdateAgentInventoryStatusToInventoryError.SetBinding(UpdateAgentInventoryStatusActivity.AgentInventoryProperty, activitybind66);
			// 
			// GetAgentInventoryFromRemoval
			// 
			this.GetAgentInventoryFromRemoval.Name = "GetAgentInventoryFromRemoval";
			this.GetAgentInventoryFromRemoval.ExecuteCode += new EventHandler(this.GetAgentInventoryAssociatedToRemoval);
			// 
			// TranslateContrlResponseMessageAndPopulateAgentInventory
			// 
			activitybind68.Name = "GetOriginatingBusinessObject";
			activitybind68.Path = "OriginalBusinessObjectSummary";
			activitybind69.Name = "ProcessUnsolicitedContrlMessageWorkflow";
			activitybind69.Path = "SourceGateway";
			this.TranslateContrlResponseMessageAndPopulateAgentInventory.Name = "TranslateContrlResponseMessageAndPopulateAgentInventory";
			activitybind70.Name = "ProcessUnsolicitedContrlMessageWorkflow";
			activitybind70.Path = "MessageToProcess";
			this.TranslateContrlResponseMessageAndPopulateAgentInventory.SetBinding(TranslateEdiMessageAndPopulateRecordActivity.GatewayNameProperty, activitybind69);
			this.TranslateContrlResponseMessageAndPopulateAgentInventory.SetBinding(TranslateEdiMessageAndPopulateRecordActivity.BusinessObjectSummaryProperty, activitybind68);
			this.TranslateContrlResponseMessageAndPopulateAgentInventory.SetBinding(TranslateEdiMessageAndPopulateRecordActivity.SourceMessageProperty, activitybind70);
			// 
			// CheckNctsCommunicationProblemForUnloadingRemarks
			// 
			this.CheckNctsCommunicationProblemForUnloadingRemarks.Activities.Add(this.UnloadingRemarksCommunicationProblem);
			this.CheckNctsCommunicationProblemForUnloadingRemarks.Name = "CheckNctsCommunicationProblemForUnloadingRemarks";
			// 
			// CheckNctsContrlMessageForUnloadingRemarks
			// 
			this.CheckNctsContrlMessageForUnloadingRemarks.Name = "CheckNctsContrlMessageForUnloadingRemarks";
			this.CheckNctsContrlMessageForUnloadingRemarks.ExecuteCode += new EventHandler(this.SetIsCommunicationContrlMessage);
			// 
			// CheckNctsCommunicationProblemForArrival
			// 
			this.CheckNctsCommunicationProblemForArrival.Activities.Add(this.ArrivalCommunicationProblem);
			this.CheckNctsCommunicationProblemForArrival.Name = "CheckNctsCommunicationProblemForArrival";
			// 
			// CheckNctsContrlMessageForArrival
			// 
			this.CheckNctsContrlMessageForArrival.Name = "CheckNctsContrlMessageForArrival";
			this.CheckNctsContrlMessageForArrival.ExecuteCode += new EventHandler(this.SetIsCommunicationContrlMessage);
			// 
			// CheckNctsCommunicationProblemForDeclaration
			// 
			this.CheckNctsCommunicationProblemForDeclaration.Activities.Add(this.DeclarationCommunicationProblem);
			this.CheckNctsCommunicationProblemForDeclaration.Name = "CheckNctsCommunicationProblemForDeclaration";
			// 
			// CheckNctsContrlMessageForDeclaration
			// 
			this.CheckNctsContrlMessageForDeclaration.Name = "CheckNctsContrlMessageForDeclaration";
			this.CheckNctsContrlMessageForDeclaration.ExecuteCode += new EventHandler(this.SetIsCommunicationContrlMessage);
			// 
			// PrintContrlReportForDepRecord
			// 
			activitybind71.Name = "GetUserAssociatedWithDepRecord";
			activitybind71.Path = "UserName";
			activitybind72.Name = "LookupBadgeFromContrlSenderPima";
			activitybind72.Path = "Badge";
			this.PrintContrlReportForDepRecord.Name = "PrintContrlReportForDepRecord";
			activitybind73.Name = "PopulatePrintObjectFromContrlForDepRecord";
			activitybind73.Path = "ObjectToPrint";
			activitybind74.Name = "GetPrintConfigurationFromDepHeader";
			activitybind74.Path = "PrintClientName";
			activitybind75.Name = "ProcessUnsolicitedContrlMessageWorkflow";
			activitybind75.Path = "ConsignmentReference";
			this.PrintContrlReportForDepRecord.ReportName = "ContrlReport";
			activitybind76.Name = "GetPrintConfigurationFromDepHeader";
			activitybind76.Path = "UserRole";
			this.PrintContrlReportForDepRecord.SetBinding(PrintReportActivity.ReferenceNumberProperty, activitybind75);
			this.PrintContrlReportForDepRecord.SetBinding(PrintReportActivity.PrintClientNameProperty, activitybind74);
			this.PrintContrlReportForDepRecord.SetBinding(PrintReportActivity.UserRoleProperty, activitybind76);
			this.PrintContrlReportForDepRecord.SetBinding(PrintReportActivity.BadgeCodeProperty, activitybind72);
			this.PrintContrlReportForDepRecord.SetBinding(PrintReportActivity.AuthorProperty, activitybind71);
			this.PrintContrlReportForDepRecord.SetBinding(PrintReportActivity.ObjectToPrintProperty, activitybind73);
			// 
			// PopulatePrintObjectFromContrlForDepRecord
			// 
			activitybind77.Name = "ProcessUnsolicitedContrlMessageWorkflow";
			activitybind77.Path = "ConsignmentReference";
			activitybind78.Name = "ProcessUnsolicitedContrlMessageWorkflow";
			activitybind78.Path = "MessageToProcess";
			activitybind79.Name = "ProcessUnsolicitedContrlMessageWorkflow";
			activitybind79.Path = "SourceGateway";
			activitybind80.Name = "ProcessUnsolicitedContrlMessageWorkflow";
			activitybind80.Path = "JobReference";
			this.PopulatePrintObjectFromContrlForDepRecord.Name = "PopulatePrintObjectFromContrlForDepRecord";
			activitybind81.Name = "GetUserAssociatedWithDepRecord";
			activitybind81.Path = "UserName";
			activitybind82.Name = "LookupBadgeFromContrlSenderPima";
			activitybind82.Path = "Badge";
			this.PopulatePrintObjectFromContrlForDepRecord.SetBinding(PopulatePrintObjectFromControlMessageActivity.GatewayNameProperty, activitybind79);
			this.PopulatePrintObjectFromContrlForDepRecord.SetBinding(PopulatePrintObjectFromControlMessageActivity.ContrlMessageProperty, activitybind78);
			this.PopulatePrintObjectFromContrlForDepRecord.SetBinding(PopulatePrintObjectFromControlMessageActivity.SenderProperty, activitybind82);
			this.PopulatePrintObjectFromContrlForDepRecord.SetBinding(PopulatePrintObjectFromControlMessageActivity.ConsignmentReferenceProperty, activitybind77);
			this.PopulatePrintObjectFromContrlForDepRecord.SetBinding(PopulatePrintObjectFromControlMessageActivity.RecipientProperty, activitybind81);
			this.PopulatePrintObjectFromContrlForDepRecord.SetBinding(PopulatePrintObjectFromControlMessageActivity.JobReferenceProperty, activitybind80);
			// 
			// GetReferencesForDepContrlReport
			// 
			this.GetReferencesForDepContrlReport.Name = "GetReferencesForDepContrlReport";
			this.GetReferencesForDepContrlReport.ExecuteCode += new EventHandler(this.GetReportDetailsFromDepHeader);
			// 
			// LookupBadgeFromContrlSenderPima
			// 
			activitybind83.Name = "ProcessUnsolicitedContrlMessageWorkflow";
			activitybind83.Path = "ContrlCodeType";
			activitybind84.Name = "ProcessUnsolicitedContrlMessageWorkflow";
			activitybind84.Path = "SourceGateway";
			activitybind85.Name = "ProcessUnsolicitedContrlMessageWorkflow";
			activitybind85.Path = "MessageToProcess";
			this.LookupBadgeFromContrlSenderPima.Name = "LookupBadgeFromContrlSenderPima";
			activitybind86.Name = "ProcessUnsolicitedContrlMessageWorkflow";
			activitybind86.Path = "MessageToProcess.SenderAddress";
			this.LookupBadgeFromContrlSenderPima.SetBinding(LookupBadgeFromPimaActivity.GatewayNameProperty, activitybind84);
			this.LookupBadgeFromContrlSenderPima.SetBinding(LookupBadgeFromPimaActivity.MessageProperty, activitybind85);
			this.LookupBadgeFromContrlSenderPima.SetBinding(LookupBadgeFromPimaActivity.PimaAddressProperty, activitybind86);
			this.LookupBadgeFromContrlSenderPima.SetBinding(LookupBadgeFromPimaActivity.CodeTypeProperty, activitybind83);
			// 
			// SetCodeTypeForContrlMessageForDep
			// 
			this.SetCodeTypeForContrlMessageForDep.Name = "SetCodeTypeForContrlMessageForDep";
			this.SetCodeTypeForContrlMessageForDep.ExecuteCode += new EventHandler(this.SetCodeType);
			// 
			// GetPrintConfigurationFromDepHeader
			// 
			activitybind87.Name = "GetOriginatingBusinessObject";
			activitybind87.Path = "OriginalBusinessObjectSummary";
			this.GetPrintConfigurationFromDepHeader.Name = "GetPrintConfigurationFromDepHeader";
			activitybind88.Name = "GetUserAssociatedWithDepRecord";
			activitybind88.Path = "UserId";
			this.GetPrintConfigurationFromDepHeader.SetBinding(GetPrintConfigurationFromDepHeaderActivity.DepHeaderBusinessObjectSummaryProperty, activitybind87);
			this.GetPrintConfigurationFromDepHeader.SetBinding(GetPrintConfigurationFromDepHeaderActivity.UserIdProperty, activitybind88);
			// 
			// GetUserAssociatedWithDepRecord
			// 
			activitybind89.Name = "GetOriginatingBusinessObject";
			activitybind89.Path = "OriginalBusinessObjectSummary";
			this.GetUserAssociatedWithDepRecord.Name = "GetUserAssociatedWithDepRecord";
			this.GetUserAssociatedWithDepRecord.SetBinding(GetUserIdFromDepHeaderActivity.DepHeaderSummaryProperty, activitybind89);
			// 
			// PrintContrlReportForJob
			// 
			activitybind90.Name = "GetUserAssociatedWithJob";
			activitybind90.Path = "UserName";
			activitybind91.Name = "GetPrintConfigurationForJob";
			activitybind91.Path = "Badge";
			this.PrintContrlReportForJob.Name = "PrintContrlReportForJob";
			activitybind92.Name = "PopulatePrintObjectFromControlMessage";
			activitybind92.Path = "ObjectToPrint";
			activitybind93.Name = "GetPrintConfigurationForJob";
			activitybind93.Path = "PrintClientName";
			activitybind94.Name = "ProcessUnsolicitedContrlMessageWorkflow";
			activitybind94.Path = "ConsignmentReference";
			this.PrintContrlReportForJob.ReportName = "ContrlReport";
			activitybind95.Name = "GetPrintConfigurationForJob";
			activitybind95.Path = "UserRole";
			this.PrintContrlReportForJob.SetBinding(PrintReportActivity.ReferenceNumberProperty, activitybind94);
			this.PrintContrlReportForJob.SetBinding(PrintReportActivity.PrintClientNameProperty, activitybind93);
			this.PrintContrlReportForJob.SetBinding(PrintReportActivity.UserRoleProperty, activitybind95);
			this.PrintContrlReportForJob.SetBinding(PrintReportActivity.AuthorProperty, activitybind90);
			this.PrintContrlReportForJob.SetBinding(PrintReportActivity.BadgeCodeProperty, activitybind91);
			this.PrintContrlReportForJob.SetBinding(PrintReportActivity.ObjectToPrintProperty, activitybind92);
			// 
			// PopulatePrintObjectFromControlMessage
			// 
			activitybind96.Name = "ProcessUnsolicitedContrlMessageWorkflow";
			activitybind96.Path = "ConsignmentReference";
			activitybind97.Name = "ProcessUnsolicitedContrlMessageWorkflow";
			activitybind97.Path = "MessageToProcess";
			activitybind98.Name = "ProcessUnsolicitedContrlMessageWorkflow";
			activitybind98.Path = "SourceGateway";
			activitybind99.Name = "ProcessUnsolicitedContrlMessageWorkflow";
			activitybind99.Path = "JobReference";
			this.PopulatePrintObjectFromControlMessage.Name = "PopulatePrintObjectFromControlMessage";
			activitybind100.Name = "GetUserAssociatedWithJob";
			activitybind100.Path = "UserName";
			activitybind101.Name = "LookupBadgeFromPimaForContrlMessage";
			activitybind101.Path = "Badge";
			this.PopulatePrintObjectFromControlMessage.SetBinding(PopulatePrintObjectFromControlMessageActivity.GatewayNameProperty, activitybind98);
			this.PopulatePrintObjectFromControlMessage.SetBinding(PopulatePrintObjectFromControlMessageActivity.ContrlMessageProperty, activitybind97);
			this.PopulatePrintObjectFromControlMessage.SetBinding(PopulatePrintObjectFromControlMessageActivity.SenderProperty, activitybind101);
			this.PopulatePrintObjectFromControlMessage.SetBinding(PopulatePrintObjectFromControlMessageActivity.ConsignmentReferenceProperty, activitybind96);
			this.PopulatePrintObjectFromControlMessage.SetBinding(PopulatePrintObjectFromControlMessageActivity.RecipientProperty, activitybind100);
			this.PopulatePrintObjectFromControlMessage.SetBinding(PopulatePrintObjectFromControlMessageActivity.JobReferenceProperty, activitybind99);
			// 
			// GetJobReferenceForReportDetails
			// 
			this.GetJobReferenceForReportDetails.Name = "GetJobReferenceForReportDetails";
			this.GetJobReferenceForReportDetails.ExecuteCode += new EventHandler(this.GetJobReferenceForContrlReport);
			// 
			// LookupBadgeFromPimaForContrlMessage
			// 
			activitybind102.Name = "ProcessUnsolicitedContrlMessageWorkflow";
			activitybind102.Path = "ContrlCodeType";
			activitybind103.Name = "ProcessUnsolicitedContrlMessageWorkflow";
			activitybind103.Path = "SourceGateway";
			activitybind104.Name = "ProcessUnsolicitedContrlMessageWorkflow";
			activitybind104.Path = "MessageToProcess";
			this.LookupBadgeFromPimaForContrlMessage.Name = "LookupBadgeFromPimaForContrlMessage";
			activitybind105.Name = "ProcessUnsolicitedContrlMessageWorkflow";
			activitybind105.Path = "MessageToProcess.SenderAddress";
			this.LookupBadgeFromPimaForContrlMessage.SetBinding(LookupBadgeFromPimaActivity.GatewayNameProperty, activitybind103);
			this.LookupBadgeFromPimaForContrlMessage.SetBinding(LookupBadgeFromPimaActivity.MessageProperty, activitybind104);
			this.LookupBadgeFromPimaForContrlMessage.SetBinding(LookupBadgeFromPimaActivity.PimaAddressProperty, activitybind105);
			this.LookupBadgeFromPimaForContrlMessage.SetBinding(LookupBadgeFromPimaActivity.CodeTypeProperty, activitybind102);
			// 
			// SetCodeTypeForContrlMessage
			// 
			this.SetCodeTypeForContrlMessage.Name = "SetCodeTypeForContrlMessage";
			this.SetCodeTypeForContrlMessage.ExecuteCode += new EventHandler(this.SetCodeType);
			// 
			// GetPrintConfigurationForJob
			// 
			activitybind106.Name = "GetOriginatingBusinessObject";
			activitybind106.Path = "OriginalBusinessObjectSummary";
			this.GetPrintConfigurationForJob.Name = "GetPrintConfigurationForJob";
			activitybind107.Name = "GetUserAssociatedWithJob";
			activitybind107.Path = "UserId";
			this.GetPrintConfigurationForJob.SetBinding(GetPrintConfigurationFromJobHeaderActivity.JobHeaderBusinessObjectSummaryProperty, activitybind106);
			this.GetPrintConfigurationForJob.SetBinding(GetPrintConfigurationFromJobHeaderActivity.UserIdProperty, activitybind107);
			// 
			// GetUserAssociatedWithJob
			// 
			activitybind108.Name = "GetOriginatingBusinessObject";
			activitybind108.Path = "OriginalBusinessObjectSummary";
			this.GetUserAssociatedWithJob.Name = "GetUserAssociatedWithJob";
			this.GetUserAssociatedWithJob.SetBinding(DetermineUserFromJobHeaderActivity.JobHeaderSummaryProperty, activitybind108);
			// 
			// PrintContrlReport
			// 
			activitybind109.Name = "ProcessUnsolicitedContrlMessageWorkflow";
			activitybind109.Path = "InitiatingUser";
			activitybind110.Name = "GetPrintConfigurationFromDeclaration";
			activitybind110.Path = "Badge";
			this.PrintContrlReport.Name = "PrintContrlReport";
			activitybind111.Name = "PopulatePrintObjectFromContrlMessage";
			activitybind111.Path = "ObjectToPrint";
			activitybind112.Name = "GetPrintConfigurationFromDeclaration";
			activitybind112.Path = "PrintClientName";
			activitybind113.Name = "ProcessUnsolicitedContrlMessageWorkflow";
			activitybind113.Path = "ConsignmentReference";
			this.PrintContrlReport.ReportName = "ContrlReport";
			activitybind114.Name = "GetPrintConfigurationFromDeclaration";
			activitybind114.Path = "UserRole";
			this.PrintContrlReport.SetBinding(PrintReportActivity.ReferenceNumberProperty, activitybind113);
			this.PrintContrlReport.SetBinding(PrintReportActivity.PrintClientNameProperty, activitybind112);
			this.PrintContrlReport.SetBinding(PrintReportActivity.UserRoleProperty, activitybind114);
			this.PrintContrlReport.SetBinding(PrintReportActivity.AuthorProperty, activitybind109);
			this.PrintContrlReport.SetBinding(PrintReportActivity.BadgeCodeProperty, activitybind110);
			this.PrintContrlReport.SetBinding(PrintReportActivity.ObjectToPrintProperty, activitybind111);
			// 
			// GetPrintConfigurationFromDeclaration
			// 
			activitybind115.Name = "GetOriginatingBusinessObject";
			activitybind115.Path = "OriginalBusinessObjectSummary";
			this.GetPrintConfigurationFromDeclaration.Name = "GetPrintConfigurationFromDeclaration";
			activitybind116.Name = "DetermineUserFromDeclaration";
			activitybind116.Path = "UserId";
			this.GetPrintConfigurationFromDeclaration.SetBinding(GetPrintConfigurationFromDeclarationActivity.DeclarationBusinessObjectSummaryProperty, activitybind115);
			this.GetPrintConfigurationFromDeclaration.SetBinding(GetPrintConfigurationFromDeclarationActivity.UserIdProperty, activitybind116);
			// 
			// PopulatePrintObjectFromContrlMessage
			// 
			activitybind117.Name = "ProcessUnsolicitedContrlMessageWorkflow";
			activitybind117.Path = "ConsignmentReference";
			activitybind118.Name = "ProcessUnsolicitedContrlMessageWorkflow";
			activitybind118.Path = "MessageToProcess";
			activitybind119.Name = "ProcessUnsolicitedContrlMessageWorkflow";
			activitybind119.Path = "SourceGateway";
			activitybind120.Name = "ProcessUnsolicitedContrlMessageWorkflow";
			activitybind120.Path = "JobReference";
			this.PopulatePrintObjectFromContrlMessage.Name = "PopulatePrintObjectFromContrlMessage";
			activitybind121.Name = "ProcessUnsolicitedContrlMessageWorkflow";
			activitybind121.Path = "InitiatingUser";
			activitybind122.Name = "LookupContrlSenderFromMessage";
			activitybind122.Path = "Badge";
			this.PopulatePrintObjectFromContrlMessage.SetBinding(PopulatePrintObjectFromControlMessageActivity.GatewayNameProperty, activitybind119);
			this.PopulatePrintObjectFromContrlMessage.SetBinding(PopulatePrintObjectFromControlMessageActivity.ContrlMessageProperty, activitybind118);
			this.PopulatePrintObjectFromContrlMessage.SetBinding(PopulatePrintObjectFromControlMessageActivity.SenderProperty, activitybind122);
			this.PopulatePrintObjectFromContrlMessage.SetBinding(PopulatePrintObjectFromControlMessageActivity.ConsignmentReferenceProperty, activitybind117);
			this.PopulatePrintObjectFromContrlMessage.SetBinding(PopulatePrintObjectFromControlMessageActivity.RecipientProperty, activitybind121);
			this.PopulatePrintObjectFromContrlMessage.SetBinding(PopulatePrintObjectFromControlMessageActivity.JobReferenceProperty, activitybind120);
			// 
			// LookupContrlSenderFromMessage
			// 
			activitybind123.Name = "ProcessUnsolicitedContrlMessageWorkflow";
			activitybind123.Path = "ContrlCodeType";
			activitybind124.Name = "ProcessUnsolicitedContrlMessageWorkflow";
			activitybind124.Path = "SourceGateway";
			activitybind125.Name = "ProcessUnsolicitedContrlMessageWorkflow";
			activitybind125.Path = "MessageToProcess";
			this.LookupContrlSenderFromMessage.Name = "LookupContrlSenderFromMessage";
			activitybind126.Name = "ProcessUnsolicitedContrlMessageWorkflow";
			activitybind126.Path = "MessageToProcess.SenderAddress";
			this.LookupContrlSenderFromMessage.SetBinding(LookupBadgeFromPimaActivity.GatewayNameProperty, activitybind124);
			this.LookupContrlSenderFromMessage.SetBinding(LookupBadgeFromPimaActivity.MessageProperty, activitybind125);
			this.LookupContrlSenderFromMessage.SetBinding(LookupBadgeFromPimaActivity.PimaAddressProperty, activitybind126);
			this.LookupContrlSenderFromMessage.SetBinding(LookupBadgeFromPimaActivity.CodeTypeProperty, activitybind123);
			// 
			// SetCodeTypeForDeclaration
			// 
			this.SetCodeTypeForDeclaration.Name = "SetCodeTypeForDeclaration";
			this.SetCodeTypeForDeclaration.ExecuteCode += new EventHandler(this.SetCodeType);
			// 
			// GetDetailsForContrlReport
			// 
			this.GetDetailsForContrlReport.Name = "GetDetailsForContrlReport";
			this.GetDetailsForContrlReport.ExecuteCode += new EventHandler(this.GetContrlReportDetails);
			// 
			// DetermineUserFromDeclaration
			// 
			activitybind127.Name = "GetOriginatingBusinessObject";
			activitybind127.Path = "OriginalBusinessObjectSummary";
			this.DetermineUserFromDeclaration.Name = "DetermineUserFromDeclaration";
			this.DetermineUserFromDeclaration.SetBinding(DetermineUserFromDeclarationActivity.DeclarationSummaryProperty, activitybind127);
			// 
			// UpdateInventoryIfGatewayIsCcsuk
			// 
			this.UpdateInventoryIfGatewayIsCcsuk.Activities.Add(this.GatewayIsCcsukForControl);
			this.UpdateInventoryIfGatewayIsCcsuk.Name = "UpdateInventoryIfGatewayIsCcsuk";
			// 
			// CheckJobLinkedToDeclaration
			// 
			this.CheckJobLinkedToDeclaration.Activities.Add(this.JobIsLinked);
			this.CheckJobLinkedToDeclaration.Name = "CheckJobLinkedToDeclaration";
			// 
			// GetJobLinkedToDeclaration
			// 
			activitybind128.Name = "GetOriginatingBusinessObject";
			activitybind128.Path = "OriginalBusinessObjectSummary";
			this.GetJobLinkedToDeclaration.Name = "GetJobLinkedToDeclaration";
			this.GetJobLinkedToDeclaration.SetBinding(GetJobHeaderFromDeclarationActivity.DeclarationBusinessObjectSummaryProperty, activitybind128);
			// 
			// PublishDeclarationErrorResponse
			// 
			activitybind129.Name = "GetOriginatingBusinessObject";
			activitybind129.Path = "OriginalBusinessObjectSummary";
			this.PublishDeclarationErrorResponse.EventName = "declarationErrorResponse";
			this.PublishDeclarationErrorResponse.Name = "PublishDeclarationErrorResponse";
			this.PublishDeclarationErrorResponse.SetBinding(PublishGlobalNotificationActivity.ContentToSendProperty, activitybind129);
			// 
			// ProcessUkctrlResponseToErrorMessage
			// 
			activitybind130.Name = "GetOriginatingBusinessObject";
			activitybind130.Path = "OriginalBusinessObjectSummary.Id";
			activitybind131.Name = "ProcessUnsolicitedContrlMessageWorkflow";
			activitybind131.Path = "SourceGateway";
			activitybind132.Name = "ProcessUnsolicitedContrlMessageWorkflow";
			activitybind132.Path = "MessageToProcess";
			this.ProcessUkctrlResponseToErrorMessage.Name = "ProcessUkctrlResponseToErrorMessage";
			this.ProcessUkctrlResponseToErrorMessage.SetBinding(ExecuteProcessUkctrlResponseToErrorMessageActivity.DeclarationIdProperty, activitybind130);
			this.ProcessUkctrlResponseToErrorMessage.SetBinding(ExecuteProcessUkctrlResponseToErrorMessageActivity.GatewayNameProperty, activitybind131);
			this.ProcessUkctrlResponseToErrorMessage.SetBinding(ExecuteProcessUkctrlResponseToErrorMessageActivity.MessageToProcessProperty, activitybind132);
			// 
			// ProcessContrlResponse
			// 
			activitybind133.Name = "GetOriginatingBusinessObject";
			activitybind133.Path = "OriginalBusinessObjectSummary";
			activitybind134.Name = "ProcessUnsolicitedContrlMessageWorkflow";
			activitybind134.Path = "MessageToProcess";
			this.ProcessContrlResponse.Name = "ProcessContrlResponse";
			this.ProcessContrlResponse.SetBinding(ProcessErrorCusresResponseActivity.BusinessObjectSummaryProperty, activitybind133);
			this.ProcessContrlResponse.SetBinding(ProcessErrorCusresResponseActivity.EdiMessageProperty, activitybind134);
			// 
			// WasErtsRecordFound
			// 
			this.WasErtsRecordFound.Activities.Add(this.ErtsRecordWasFound);
			this.WasErtsRecordFound.Activities.Add(this.ErtsRecordWasNotFound);
			this.WasErtsRecordFound.Name = "WasErtsRecordFound";
			// 
			// FindErtsRecordFromContrlMessage
			// 
			activitybind135.Name = "ProcessUnsolicitedContrlMessageWorkflow";
			activitybind135.Path = "MessageToProcess";
			this.FindErtsRecordFromContrlMessage.Name = "FindErtsRecordFromContrlMessage";
			this.FindErtsRecordFromContrlMessage.SetBinding(FindErtsRecordFromContrlMessageActivity.MessageProperty, activitybind135);
			// 
			// MessageLogExists
			// 
			this.MessageLogExists.Activities.Add(this.UpdateMessageLogWithWorkflowFailure);
			ruleconditionreference8.ConditionName = "CheckIfMessageLogExists";
			this.MessageLogExists.Condition = ruleconditionreference8;
			this.MessageLogExists.Name = "MessageLogExists";
			// 
			// RemovalType
			// 
			this.RemovalType.Activities.Add(this.TranslateContrlResponseMessageAndPopulateAgentInventory);
			this.RemovalType.Activities.Add(this.GetAgentInventoryFromRemoval);
			this.RemovalType.Activities.Add(this.UpdateAgentInventoryStatusToInventoryError);
			this.RemovalType.Activities.Add(this.GetDetailsForRemovalContrlReport);
			this.RemovalType.Activities.Add(this.GetUserFromRemoval);
			this.RemovalType.Activities.Add(this.LookupBadgeFromPimaForRemovalContrlReport);
			this.RemovalType.Activities.Add(this.PopulatePrintObjectRemovalContrlReport);
			this.RemovalType.Activities.Add(this.GetPrintConfigurationFromRemovalAgentInventory);
			this.RemovalType.Activities.Add(this.PrintContrlForRemoval);
			this.RemovalType.Activities.Add(this.PublishAgentInventoryStatusUpdate);
			ruleconditionreference9.ConditionName = "IsRemovalType";
			this.RemovalType.Condition = ruleconditionreference9;
			this.RemovalType.Name = "RemovalType";
			// 
			// NctsUnloadingRemarksType
			// 
			this.NctsUnloadingRemarksType.Activities.Add(this.CheckNctsContrlMessageForUnloadingRemarks);
			this.NctsUnloadingRemarksType.Activities.Add(this.CheckNctsCommunicationProblemForUnloadingRemarks);
			ruleconditionreference10.ConditionName = "IsNctsUnloadingRemarksType";
			this.NctsUnloadingRemarksType.Condition = ruleconditionreference10;
			this.NctsUnloadingRemarksType.Name = "NctsUnloadingRemarksType";
			// 
			// NctsArrivalType
			// 
			this.NctsArrivalType.Activities.Add(this.CheckNctsContrlMessageForArrival);
			this.NctsArrivalType.Activities.Add(this.CheckNctsCommunicationProblemForArrival);
			ruleconditionreference11.ConditionName = "IsNctsArrivalType";
			this.NctsArrivalType.Condition = ruleconditionreference11;
			this.NctsArrivalType.Name = "NctsArrivalType";
			// 
			// NctsDeclarationType
			// 
			this.NctsDeclarationType.Activities.Add(this.CheckNctsContrlMessageForDeclaration);
			this.NctsDeclarationType.Activities.Add(this.CheckNctsCommunicationProblemForDeclaration);
			ruleconditionreference12.ConditionName = "IsNctsDeclarationType";
			this.NctsDeclarationType.Condition = ruleconditionreference12;
			this.NctsDeclarationType.Name = "NctsDeclarationType";
			// 
			// DepHeaderType
			// 
			this.DepHeaderType.Activities.Add(this.GetUserAssociatedWithDepRecord);
			this.DepHeaderType.Activities.Add(this.GetPrintConfigurationFromDepHeader);
			this.DepHeaderType.Activities.Add(this.SetCodeTypeForContrlMessageForDep);
			this.DepHeaderType.Activities.Add(this.LookupBadgeFromContrlSenderPima);
			this.DepHeaderType.Activities.Add(this.GetReferencesForDepContrlReport);
			this.DepHeaderType.Activities.Add(this.PopulatePrintObjectFromContrlForDepRecord);
			this.DepHeaderType.Activities.Add(this.PrintContrlReportForDepRecord);
			ruleconditionreference13.ConditionName = "IsDepHeaderType";
			this.DepHeaderType.Condition = ruleconditionreference13;
			this.DepHeaderType.Name = "DepHeaderType";
			// 
			// JobHeaderType
			// 
			this.JobHeaderType.Activities.Add(this.GetUserAssociatedWithJob);
			this.JobHeaderType.Activities.Add(this.GetPrintConfigurationForJob);
			this.JobHeaderType.Activities.Add(this.SetCodeTypeForContrlMessage);
			this.JobHeaderType.Activities.Add(this.LookupBadgeFromPimaForContrlMessage);
			this.JobHeaderType.Activities.Add(this.GetJobReferenceForReportDetails);
			this.JobHeaderType.Activities.Add(this.PopulatePrintObjectFromControlMessage);
			this.JobHeaderType.Activities.Add(this.PrintContrlReportForJob);
			ruleconditionreference14.ConditionName = "IsJobHeaderType";
			this.JobHeaderType.Condition = ruleconditionreference14;
			this.JobHeaderType.Name = "JobHeaderType";
			// 
			// DeclarationType
			// 
			this.DeclarationType.Activities.Add(this.ProcessContrlResponse);
			this.DeclarationType.Activities.Add(this.ProcessUkctrlResponseToErrorMessage);
			this.DeclarationType.Activities.Add(this.PublishDeclarationErrorResponse);
			this.DeclarationType.Activities.Add(this.GetJobLinkedToDeclaration);
			this.DeclarationType.Activities.Add(this.CheckJobLinkedToDeclaration);
			this.DeclarationType.Activities.Add(this.UpdateInventoryIfGatewayIsCcsuk);
			this.DeclarationType.Activities.Add(this.DetermineUserFromDeclaration);
			this.DeclarationType.Activities.Add(this.GetDetailsForContrlReport);
			this.DeclarationType.Activities.Add(this.SetCodeTypeForDeclaration);
			this.DeclarationType.Activities.Add(this.LookupContrlSenderFromMessage);
			this.DeclarationType.Activities.Add(this.PopulatePrintObjectFromContrlMessage);
			this.DeclarationType.Activities.Add(this.GetPrintConfigurationFromDeclaration);
			this.DeclarationType.Activities.Add(this.PrintContrlReport);
			ruleconditionreference15.ConditionName = "IsDeclarationType";
			this.DeclarationType.Condition = ruleconditionreference15;
			this.DeclarationType.Name = "DeclarationType";
			// 
			// ErtsInventoryType
			// 
			this.ErtsInventoryType.Activities.Add(this.FindErtsRecordFromContrlMessage);
			this.ErtsInventoryType.Activities.Add(this.WasErtsRecordFound);
			ruleconditionreference16.ConditionName = "IsErtsInventoryType";
			this.ErtsInventoryType.Condition = ruleconditionreference16;
			this.ErtsInventoryType.Name = "ErtsInventoryType";
			// 
			// ThrowAfterLogging
			// 
			activitybind136.Name = "FaultHandler";
			activitybind136.Path = "Fault";
			activitybind137.Name = "FaultHandler";
			activitybind137.Path = "FaultType";
			this.ThrowAfterLogging.Name = "ThrowAfterLogging";
			this.ThrowAfterLogging.SetBinding(ThrowActivity.FaultProperty, activitybind136);
			this.ThrowAfterLogging.SetBinding(ThrowActivity.FaultTypeProperty, activitybind137);
			// 
			// NotifyWorkflowFailure
			// 
			this.NotifyWorkflowFailure.ContentToSend = null;
			this.NotifyWorkflowFailure.EventName = "cusResMessageRaisedException";
			this.NotifyWorkflowFailure.Name = "NotifyWorkflowFailure";
			// 
			// DoesMessageLogExist
			// 
			this.DoesMessageLogExist.Activities.Add(this.MessageLogExists);
			this.DoesMessageLogExist.Name = "DoesMessageLogExist";
			// 
			// LogException
			// 
			activitybind138.Name = "FaultHandler";
			activitybind138.Path = "Fault";
			this.LogException.Name = "LogException";
			this.LogException.SetBinding(EnterpriseLibraryLogExceptionActivity.ExceptionToLogProperty, activitybind138);
			// 
			// LogUnableToFindOriginatingRecord
			// 
			this.LogUnableToFindOriginatingRecord.LogPriority = Priority.High;
			this.LogUnableToFindOriginatingRecord.Name = "LogUnableToFindOriginatingRecord";
			this.LogUnableToFindOriginatingRecord.TextToLog = "Unable to find originating business object for CONTRL message";
			// 
			// CheckBusinessObjectType
			// 
			this.CheckBusinessObjectType.Activities.Add(this.ErtsInventoryType);
			this.CheckBusinessObjectType.Activities.Add(this.DeclarationType);
			this.CheckBusinessObjectType.Activities.Add(this.JobHeaderType);
			this.CheckBusinessObjectType.Activities.Add(this.DepHeaderType);
			this.CheckBusinessObjectType.Activities.Add(this.NctsDeclarationType);
			this.CheckBusinessObjectType.Activities.Add(this.NctsArrivalType);
			this.CheckBusinessObjectType.Activities.Add(this.NctsUnloadingRemarksType);
			this.CheckBusinessObjectType.Activities.Add(this.RemovalType);
			this.CheckBusinessObjectType.Name = "CheckBusinessObjectType";
			// 
			// FaultHandler
			// 
			this.FaultHandler.Activities.Add(this.LogException);
			this.FaultHandler.Activities.Add(this.DoesMessageLogExist);
			this.FaultHandler.Activities.Add(this.NotifyWorkflowFailure);
			this.FaultHandler.Activities.Add(this.ThrowAfterLogging);
			this.FaultHandler.FaultType = typeof(Exception);
			this.FaultHandler.Name = "FaultHandler";
			// 
			// LogCancellation
			// 
			this.LogCancellation.LogPriority = Priority.Low;
			this.LogCancellation.Name = "LogCancellation";
			this.LogCancellation.TextToLog = "ProcessUnsolicitedContrlMessageWorkflow Cancelled";
			// 
			// OriginatingBusinessObjectNotFound
			// 
			this.OriginatingBusinessObjectNotFound.Activities.Add(this.LogUnableToFindOriginatingRecord);
			this.OriginatingBusinessObjectNotFound.Name = "OriginatingBusinessObjectNotFound";
			// 
			// OriginatingBusinessObjectFound
			// 
			this.OriginatingBusinessObjectFound.Activities.Add(this.CheckBusinessObjectType);
			ruleconditionreference17.ConditionName = "BusinessObjectFound";
			this.OriginatingBusinessObjectFound.Condition = ruleconditionreference17;
			this.OriginatingBusinessObjectFound.Name = "OriginatingBusinessObjectFound";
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
			// WasOriginatingBusinessObjectFound
			// 
			this.WasOriginatingBusinessObjectFound.Activities.Add(this.OriginatingBusinessObjectFound);
			this.WasOriginatingBusinessObjectFound.Activities.Add(this.OriginatingBusinessObjectNotFound);
			this.WasOriginatingBusinessObjectFound.Name = "WasOriginatingBusinessObjectFound";
			// 
			// GetOriginatingBusinessObject
			// 
			activitybind139.Name = "ProcessUnsolicitedContrlMessageWorkflow";
			activitybind139.Path = "MessageToProcess";
			this.GetOriginatingBusinessObject.Name = "GetOriginatingBusinessObject";
			this.GetOriginatingBusinessObject.SetBinding(GetOriginatingBusinessObjectFromMessageActivity.MessageProperty, activitybind139);
			// 
			// RetrieveMessageLogFromMessage
			// 
			activitybind140.Name = "ProcessUnsolicitedContrlMessageWorkflow";
			activitybind140.Path = "MessageLogId";
			this.RetrieveMessageLogFromMessage.Name = "RetrieveMessageLogFromMessage";
			this.RetrieveMessageLogFromMessage.SetBinding(RetrieveMessageLogFromMessageActivity.MessageLogIdProperty, activitybind140);
			// 
			// ProcessUnsolicitedContrlMessageWorkflow
			// 
			this.Activities.Add(this.RetrieveMessageLogFromMessage);
			this.Activities.Add(this.GetOriginatingBusinessObject);
			this.Activities.Add(this.WasOriginatingBusinessObjectFound);
			this.Activities.Add(this.CancellationHandler);
			this.Activities.Add(this.FaultHandlers);
			this.MessageGroupIdentifier = null;
			this.MessageLogId = new Guid("00000000-0000-0000-0000-000000000000");
			this.MessageToProcess = null;
			this.Name = "ProcessUnsolicitedContrlMessageWorkflow";
			this.SourceGateway = null;
			this.CanModifyActivities = false;
		}

		private FindErtsRecordFromContrlMessageActivity FindErtsRecordFromContrlMessage;
		private IfElseBranchActivity ErtsRecordWasNotFound;
		private IfElseBranchActivity ErtsRecordWasFound;
		private IfElseActivity WasErtsRecordFound;
		private EnterpriseLibraryLogTextActivity LogContrlMessageReceivedForErts;
		private TranslateEdiMessageAndPopulateRecordActivity TranslateEdiMessageAndPopulateRecord;
		private UpdateStatusForErtsInventoryActivity SetErtsStateToInventoryError;
		private PublishGlobalNotificationActivity NotifyContrlReceived;
		private EnterpriseLibraryLogTextActivity LogUnableToFindRecord;
		private GetOriginatingBusinessObjectFromMessageActivity GetOriginatingBusinessObject;
		private IfElseBranchActivity OriginatingBusinessObjectNotFound;
		private IfElseBranchActivity OriginatingBusinessObjectFound;
		private IfElseActivity WasOriginatingBusinessObjectFound;
		private IfElseBranchActivity DeclarationType;
		private IfElseBranchActivity ErtsInventoryType;
		private EnterpriseLibraryLogTextActivity LogUnableToFindOriginatingRecord;
		private IfElseActivity CheckBusinessObjectType;
		private ProcessErrorCusresResponseActivity ProcessContrlResponse;
		private UpdateStatusOnAgentInventoryActivity UpdateStatusOnAgentInventory;
		private IfElseBranchActivity InventoryIsFound;
		private IfElseActivity IsInventoryFound;
		private IfElseBranchActivity GatewayIsCcsukForControl;
		private IfElseActivity UpdateInventoryIfGatewayIsCcsuk;
		private CodeActivity GetDetailsForContrlReport;
		private LookupBadgeFromPimaActivity LookupContrlSenderFromMessage;
		private PopulatePrintObjectFromControlMessageActivity PopulatePrintObjectFromContrlMessage;
		private DetermineUserFromDeclarationActivity DetermineUserFromDeclaration;
		private GetPrintConfigurationFromDeclarationActivity GetPrintConfigurationFromDeclaration;
		private PrintReportActivity PrintContrlReport;
		private FaultHandlerActivity FaultHandler;
		private FaultHandlersActivity FaultHandlers;
		private CancellationHandlerActivity CancellationHandler;
		private PublishGlobalNotificationActivity NotifyWorkflowFailure;
		private UpdateMessageLogWithWorkflowFailureActivity UpdateMessageLogWithWorkflowFailure;
		private EnterpriseLibraryLogExceptionActivity LogException;
		private CodeActivity CheckForRelatedAgentInventory;
		private IfElseBranchActivity JobHeaderType;
		private DetermineUserFromJobHeaderActivity GetUserAssociatedWithJob;
		private GetPrintConfigurationFromJobHeaderActivity GetPrintConfigurationForJob;
		private CodeActivity SetCodeTypeForContrlMessage;
		private LookupBadgeFromPimaActivity LookupBadgeFromPimaForContrlMessage;
		private CodeActivity GetJobReferenceForReportDetails;
		private PopulatePrintObjectFromControlMessageActivity PopulatePrintObjectFromControlMessage;
		private PrintReportActivity PrintContrlReportForJob;
		private IfElseBranchActivity DepHeaderType;
		private GetPrintConfigurationFromDepHeaderActivity GetPrintConfigurationFromDepHeader;
		private GetUserIdFromDepHeaderActivity GetUserAssociatedWithDepRecord;
		private PrintReportActivity PrintContrlReportForDepRecord;
		private CodeActivity SetCodeTypeForContrlMessageForDep;
		private CodeActivity GetReferencesForDepContrlReport;
		private LookupBadgeFromPimaActivity LookupBadgeFromContrlSenderPima;
		private PopulatePrintObjectFromControlMessageActivity PopulatePrintObjectFromContrlForDepRecord;
		private IfElseBranchActivity NctsDeclarationType;
		private CodeActivity CheckNctsContrlMessageForDeclaration;
		private IfElseBranchActivity DeclarationCommunicationProblem;
		private IfElseActivity CheckNctsCommunicationProblemForDeclaration;
		private SetNctsDeclarationStatusActivity SetTransmissionFailedOnNctsDeclaration;
		private PublishGlobalNotificationActivity PublishNctsDeclarationUpdate;
		private IfElseBranchActivity NctsArrivalType;
		private SetNctsArrivalStatusActivity SetTransmissionFailedOnNctsArrival;
		private IfElseBranchActivity ArrivalCommunicationProblem;
		private IfElseActivity CheckNctsCommunicationProblemForArrival;
		private CodeActivity CheckNctsContrlMessageForArrival;
		private PublishGlobalNotificationActivity PublishNctsArrivalUpdate;
		private GetNctsMovementFromNctsDeclarationActivity GetNctsMovementFromNctsDeclaration;
		private SetNctsStatusOnMovementActivity SetMovementStatusToDeclarationTransmissionFailed;
		private PublishGlobalNotificationActivity PublishNctsMovementFromDeclarationUpdate;
		private PublishGlobalNotificationActivity PublishNctsMovementFromArrivalUpdate;
		private SetNctsStatusOnMovementActivity SetMovementStatusToArrivalTransmissionFailed;
		private GetNctsMovementFromNctsArrivalActivity GetNctsMovementFromNctsArrival;
		private IfElseBranchActivity RemovalType;
		private DetermineUserFromRemovalActivity GetUserFromRemoval;
		private TranslateEdiMessageAndPopulateRecordActivity TranslateContrlResponseMessageAndPopulateAgentInventory;
		private UpdateAgentInventoryStatusActivity UpdateAgentInventoryStatusToInventoryError;
		private CodeActivity GetAgentInventoryFromRemoval;
		private PopulatePrintObjectFromControlMessageActivity PopulatePrintObjectRemovalContrlReport;
		private LookupBadgeFromPimaActivity LookupBadgeFromPimaForRemovalContrlReport;
		private CodeActivity GetDetailsForRemovalContrlReport;
		private GetPrintClientConfigurationFromAgentInventoryActivity GetPrintConfigurationFromRemovalAgentInventory;
		private PrintReportActivity PrintContrlForRemoval;
		private PublishGlobalNotificationActivity PublishAgentInventoryStatusUpdate;
		private CodeActivity GetDetailsForErtsContrlReport;
		private LookupBadgeFromPimaActivity LookupBadgeFromPimaForErtsContrlReport;
		private PopulatePrintObjectFromControlMessageActivity PopulatePrintObjectErtsContrlReport;
		private ConfigureUserPrintingFromErtsRecordActivity GetPrintConfigurationFromErtsRecord;
		private PrintReportActivity PrintContrlForErtsRecord;
		private DetermineUserFromErtsInventoryActivity DetermineUserFromErtsRecord;
		private IfElseBranchActivity NctsUnloadingRemarksType;
		private GetNctsMovementFromUnloadingRemarksActivity GetNctsMovementFromUnloadingRemarks;
		private IfElseBranchActivity UnloadingRemarksCommunicationProblem;
		private IfElseActivity CheckNctsCommunicationProblemForUnloadingRemarks;
		private CodeActivity CheckNctsContrlMessageForUnloadingRemarks;
		private PublishGlobalNotificationActivity PublishNctsMovementFromUnloadingRemarksUpdate;
		private SetNctsStatusOnMovementActivity SetMovementStatusToUnloadingRemarksTransmissionFailed;
		private EnterpriseLibraryLogTextActivity LogCancellation;
		private IfElseBranchActivity MessageLogExists;
		private IfElseActivity DoesMessageLogExist;
		private CodeActivity SetCodeTypeForDeclaration;
		private PublishGlobalNotificationActivity PublishDeclarationErrorResponse;
		private GetJobHeaderFromDeclarationActivity GetJobLinkedToDeclaration;
		private IfElseBranchActivity JobIsLinked;
		private IfElseActivity CheckJobLinkedToDeclaration;
		private ThrowActivity ThrowAfterLogging;
		private PublishEntityIdentiferActivity PublishJobUpdated;
		private ExecuteProcessUkctrlResponseToErrorMessageActivity ProcessUkctrlResponseToErrorMessage;
		private SetNctsStatusDescriptionsActivity setNctsStatusDescriptionsActivity3;
		private SetNctsStatusDescriptionsActivity setNctsStatusDescriptionsActivity2;
		private SetNctsStatusDescriptionsActivity setNctsStatusDescriptionsActivity1;
		private RetrieveMessageLogFromMessageActivity RetrieveMessageLogFromMessage;
	}
}
