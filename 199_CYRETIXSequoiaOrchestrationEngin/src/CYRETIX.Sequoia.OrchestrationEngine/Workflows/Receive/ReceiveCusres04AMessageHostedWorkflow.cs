using System;
using System.Threading;
using System.Workflow.ComponentModel;
using System.Workflow.ComponentModel.Design;
using System.Workflow.ComponentModel.Compiler;
using System.Workflow.Runtime;
using System.Workflow.Activities;
using System.Workflow.Activities.Rules;
using CYRETIX.Common;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.BusinessObjectModel.Factory;
using CYRETIX.Sequoia.BusinessObjectModel.ReconimComposite.Customs;
using CYRETIX.Sequoia.EdiMessages.Edifact;
using CYRETIX.Sequoia.EdiMessages.Edifact.Directory04A;
using CYRETIX.Sequoia.OrchestrationEngine.Common;
using FensaFen.Common.EntityModel;
using FensaFen.Persistence;
using CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities;
using CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.CustomsWarehousing;
using CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.DeclarationUk;
using CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Job;
using CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages;
using CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.CargoImp.Fsn;
using CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory04A;
using CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory04A.Cusres;
using CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Printing;
using CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.UtilityActivities;

namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Receive
{
	public sealed partial class ReceiveCusres04AMessageHostedWorkflow : BaseEdiMessageWorkflow
	{
		#region Declarations

		private MaintainCustomsWarehouseStockActivity MaintainCustomsWarehouseStockActivity;
		private ShouldPublishDeclarationArrivedNotificationEventActivity ShouldPublishDeclarationArrivedNotificationEventActivity;
		private FindDeclarationFromCusresActivity FindDeclaration;
		private IfElseBranchActivity DeclarationNotFound;
		private IfElseBranchActivity DeclarationFound;
		private IfElseActivity CheckDeclarationWasFound;
		private IfElseBranchActivity CusresIsResponse;
		private IfElseBranchActivity CusresIsReport;
		private IfElseActivity CheckCusresType;
		private PrintReportActivity DoPrintDtiE2Report;
		private PrintDtiReportActivity PrintDtiE2Report;
		private IfElseBranchActivity ThisIsASdiOrSdwDeclaration;
		private IfElseActivity IsThisASdiOrSdwDeclaration;
		private GetDeclarationTypeFromDeclarationActivity GetDeclarationTypeFromDeclaration;
		private PrintReportActivity PrintReport;
		private GetPrintConfigurationFromDeclarationActivity GetPrintConfigurationFromDeclaration;
		private PopulatePrintObjectFromMessageActivity PopulatePrintableObject;
		private PrintReportActivity DoPrintDtiReport;
		private IfElseBranchActivity MessageFunctionIs29;
		private IfElseBranchActivity ReportTypeIsH5N1P5P9S1;
		private IfElseBranchActivity ReportTypeNotH5N1P5P9S1;
		private IfElseActivity IsMessageFunction29;
		private IfElseActivity CheckReportType;
		private PrintDtiReportActivity PrintDtiReport;
		private IfElseBranchActivity MessageFunctionIsNot6;
		private IfElseBranchActivity MessageFunctionIs6;
		private IfElseActivity IsMessageFunction6;
		private GetMessageFunctionFromCusresActivity GetMessageFunctionFromCusres;
		private GetCusresReportTypeActivity GetReportTypeFromMessage;
		private GetIcsCodeFromLatestDeclarationAcceptanceResponseActivity GetOriginalIcsCode;
		private UpdateDeclarationFromResponseActivity CreateResponse;
		private CancellationHandlerActivity CancellationHandler;
		private FaultHandlerActivity FaultHandler;
		private UpdateMessageLogWithWorkflowCancellationActivity UpdateMessageLogWithWorkflowCancellation;
		private FaultHandlersActivity FaultHandlers;
		private PublishGlobalNotificationActivity NotifyWorkflowFailure;
		private UpdateMessageLogWithWorkflowFailureActivity UpdateMessageLogWithWorkflowFailure;
		private EnterpriseLibraryLogExceptionActivity LogException;
		private UpdateDeclarationFromResponseActivity UpdateDeclarationFromResponse;
		private PrintReportActivity PrintE2SpoofReport;
		private IfElseBranchActivity IsReportNameSet;
		private IfElseActivity CheckReportNameSet;
		private GetPrintConfigurationFromDeclarationActivity GetPrintConfigurationFromSupplementaryDeclaration;
		private PopulatePrintObjectFromMessageActivity CreateSupplementaryDeclarationPrintObject;
		private PrintReportActivity PrintC88Report;
		private PrintReportActivity PrintC21Report;
		private IfElseBranchActivity DeclarationIsIsdOrIsw;
		private IfElseBranchActivity PrintC88;
		private IfElseBranchActivity PrintC21;
		private UpdateStatusOnAgentInventoryActivity UpdateErrorStatusOnAgentInventory;
		private PrintExportReportAndLoiActivity PrintEssReportAndLoi;
		private ProduceEadAndLoiReportActivity ProduceEadAndLoiReport;
		private IfElseActivity IsDeclarationIsdOrIsw;
		private IfElseActivity ShouldPrintC21;
		private IfElseBranchActivity AgentInventoryIsFound;
		private IfElseBranchActivity DeclarationIsExport;
		private IfElseBranchActivity DeclarationIsImport;
		private IfElseActivity IsAgentInventoryFound;
		private FindAgentInventoryFromCusresActivity FindAgentInventoryFromErrorCusres;
		private UpdateCustomsActionJobTaskStatusActivity UpdateCustomsActionJobTaskStatus;
		private IfElseActivity IsDeclarationImport;
		private PrintDtiReportActivity PrintAcceptanceResponseReport;
		private GetDeclarationTypeFromDeclarationActivity GetDeclarationType;
		private AutoGenerateItemFavouriteActivity AutoGenerateItemFavourite;
		private IfElseBranchActivity GatewayIsCcsuk;
		private IfElseBranchActivity DeclarationIsNoDeleted;
		private IfElseActivity IsGatewayCcsuk;
		private ProcessErrorCusresResponseActivity ProcessErrorCusresResponse;
		private IfElseActivity IsDeclarationDeleted;
		private UpdateDeclarationStatusFromSadAcceptanceResponseActivity UpdateDeclarationStatusFromIcsCode;
		private GetIcsCodeFromLatestDeclarationAcceptanceResponseActivity GetOriginalIcsCodeForDeclarationResponse;
		private IfElseBranchActivity ErrorResponse;
		private IfElseBranchActivity MessageIsValidResponse;
		private IfElseActivity CheckResponseType;
		private UpdateJobHeaderFinalisedStatusActivity UpdateJobHeaderFinalisedStatus;
		private UnlinkDeletedDeclarationFromJobActivity UnlinkDeletedDeclarationFromJob;
		private UpdateJobLinkedEntitiesModifiedOnActivity UpdateJobLinkedEntitiesModifiedOnDateTime;
		private IfElseBranchActivity DeclarationIsAssociatedToJob;
		private IfElseActivity IsDeclarationAssociatedToJob;
		private CodeActivity GetAgentSummaryFromDeclaration;
		private DetermineUserFromDeclarationActivity DetermineUserFromDeclaration;
		private GetOriginatingBusinessObjectFromMessageActivity LookupOriginatingObject;
		private IfElseBranchActivity OriginatingObjectNotFound;
		private IfElseBranchActivity OriginatingObjectFound;
		private IfElseActivity CheckOriginatingObjectFound;
		private IfElseBranchActivity DeclarationType;
		private ProcessOrphanedCusresReportActivity ProcessOrphanedCusresReport;
		private LookupBadgeFromPimaActivity LookupBadgeFromPima;
		private IfElseActivity CheckOriginatingObjectType;
		private GetDeclarationTypeFromDeclarationActivity GetOriginatingDeclarationType;
		private IfElseBranchActivity OriginatingDeclarationWasOle;
		private IfElseActivity CheckOriginatingDeclarationWasOle;
		private UpdateDeclarationStatusActivity SetDeclarationStatusErrorsReportedOnOle;
		private UpdateJobHeaderFinalisedStatusActivity UpdateJobHeaderAssociatedWithOleDeclaration;
		private UnlinkDeletedDeclarationFromJobActivity RemoveDeletedDeclarationLink;
		private UpdateJobLinkedEntitiesModifiedOnActivity UpdatedJobHeaderModifiedOn;
		private IfElseBranchActivity IsJobHeaderAssociatedToDeclaration;
		private IfElseActivity UpdateAssociatedJobHeader;
		private PublishGlobalNotificationActivity PublishNotificationActivity;
		private PublishGlobalNotificationActivity PublishDeclarationResponseReceived;
		private PublishGlobalNotificationActivity PublishErrorResponse;
		private IfElseBranchActivity DeclarationIsNotOle;
		private IfElseBranchActivity ResponseIsAnError;
		private IfElseActivity IsResponseAnError;
		private UpdateStatusOnAgentInventoryActivity UpdateStatusOnLinkedAgentInventory;
		private IfElseBranchActivity LinkedInventoryWasFound;
		private IfElseActivity IsLinkedInventoryFound;
		private FindAgentInventoryFromCusresActivity FindAgentInventoryRecord;
		private IfElseBranchActivity ObjectLinked;
		private PublishGlobalNotificationActivity PublishErrorResponseGlobalNotification;
		private LockOrUnlockDeclarationActivity UnlockDeclarationObject;
		private IfElseActivity IsObjectLinkedToInventory;
		private ProcessErrorCusresResponseActivity ProcessUnknownErrorCusresResponse;
		private UpdateDeclarationFromResponseActivity UpdateDeclarationFromAnErrorResponse;
		private UpdateJobHeaderFinalisedStatusActivity SetFinalisationStatusOnJob;
		private UnlinkDeletedDeclarationFromJobActivity UnlinkDeclarationFromJobIfDeleted;
		private UpdateJobLinkedEntitiesModifiedOnActivity LetTheJobKnowSomethingHasChanged;
		private IfElseBranchActivity YesItCertainlyIs;
		private IfElseActivity IsThisDeclarationLinkedToAJob;
		private CodeActivity LookforAJob;
		private FinaliseNonInventoryLinkedDeclarationActivity FinaliseNonInventoryLinkedDeclaration;
		private IfElseBranchActivity MessageLogExists;
		private IfElseActivity DoesMessageLogExist;
		private NotifyDataWarehouseOfUpdatedDeclarationActivity NotifyDataWarehouseOfUpdatedDeclaration;
		private DetermineC130ReportRequiredActivity DetermineC130ReportRequired;
		private IfElseBranchActivity C130ReportIsNeeded;
		private IfElseActivity CheckC130ReportRequirement;
		private GetPrintConfigurationFromDeclarationActivity GetC130ReportConfiguration;
		private DetermineUserFromDeclarationActivity GetUserFromDeclaration;
		private PrintReportActivity PrintC130Report;
		private UpdateDeclarationStatusFromSadAcceptanceResponseActivity UpdateDeclarationStatusFromMessage;
		private IfElseBranchActivity C88ReportRequired;
		private IfElseActivity ShouldPrintC88Report;
		private PrintNewC88ReportActivity PrintNewC88Report;
		private CheckForTrainingModeEntryActivity CheckForTrainingModeEntry;
		private IfElseBranchActivity Yep;
		private IfElseBranchActivity Nope;
		private IfElseActivity IsTrainingModeEntry;
		private IfElseBranchActivity YesItDoes;
		private IfElseActivity DoesResponseWarrantAReport;
		private UpdateOriginalDeclarationReportsFromTrainingModeEntryActivity UpdateOriginalDeclarationReportsFromTrainingModeEntry;
		private IfElseBranchActivity YesTheTrainingDeclarationDoesExist;
		private IfElseActivity DoesTrainingDeclarationExist;
		private FindDeclarationFromCusresActivity FindTrainingDeclaration;
		private GetPrintConfigurationFromDeclarationActivity GetPrintConfigurationFromTrainingDeclaration;
		private PrintReportActivity PrintDutyCalculation;
		private IfElseBranchActivity AnErrorResponse;
		private IfElseBranchActivity AnAcceptanceResponse;
		private IfElseActivity IsResponseErrorResponse;
		private PrintReportActivity PrintDutyErrorResponse;
		private ThrowActivity ThrowAfterLogging;
		private PublishEntityIdentiferActivity PublishJobLinksUpdate;
		private PublishEntityIdentiferActivity NotifyJobLinksUpdate;
		private PublishEntityIdentiferActivity UpdateTheJob;
		private UpdateCfspDeclarationActivity UpdateCfspDeclaration;
		private MaintainCustomsWarehouseStockActivity MaintainCustomsWarehouseStockOnAcceptance;
		private NotifyDataWarehouseOfUpdatedDeclarationActivity UpdateDataWarehouseAfterResMessageReceived;
		private PublishDeclarationResponseEventActivity PublishDeclarationResponseEvent;
		private IfElseBranchActivity ReportTypeIsE2XH;
		private IfElseActivity CheckReportIsE2XH;
		private UpdateCfspFrontierFromReportActivity UpdateCfspFrontierFromReport;
		private IfElseBranchActivity DeclarationTypeIsFrontier;
		private IfElseActivity CheckDeclarationIsFrontier;
		private DetermineCfspDeclarationTypeActivity DetermineCfspDeclarationTypeForReportResponse;
		private DetermineDeclarationStatusCanBeUpdatedActivity CheckIfDeclarationStatusCanBeUpdated;
		private IfElseBranchActivity StatusCanBeUpdated;
		private IfElseActivity CanStatusBeUpdated;
		private PostProcessDeletedDeclarationActivity PostProcessDeletedDeclaration;
		private IfElseBranchActivity DeclarationHasBeenDeleted;
		private GenerateDeclarationAcceptanceNotificationInternalPayloadActivity GenerateDeclarationAcceptanceNotificationInternalPayload;
		private PublishGlobalNotificationActivity PublishDeclarationAcceptanceNotificationEvent;
		private IfElseBranchActivity PayloadIsAvailable;
		private IfElseActivity CheckPayloadAvailable;
		private MaintainCustomsWarehouseStockActivity MaintainCustomsWarehouseStockOnArrivalAcceptance;
		private DetermineC88PrintRequiredActivity DetermineC88PrintRequiredForCusres;
		private IfElseBranchActivity C88Required;
		private IfElseActivity CheckC88Required;
		private UpdatePrintObjectWithDeclarationDataActivity UpdateSupplementaryDeclarationPrintObjectWithDeclarationData;
		private ShouldPublishDeclarationArrivedNotificationEventActivity ShouldPublishDeclnArrivedNotificationEventActivity;
		private IfElseBranchActivity publishEvent;
		private IfElseActivity ShouldPublishArrivalEvent;
		private GenerateDeclarationArrivedNotificationInternalPayloadActivity generateDeclarationArrivedNotificationInternalPayloadActivity1;
		private PublishGlobalNotificationActivity publishGlobalNotificationActivity1;
		private ConvertMessageLogToBusinessObjectSummaryActivity ConvertMessageLogToSummary;
		/// <summary>
		/// Gets the Customs status code strings stored on the generated inventory.
		/// </summary>
		/// <value>The customs status code.</value>
		public string CustomsStatusCode { get; private set; }
		/// <summary>
		/// Gets the agent inventory summary.
		/// </summary>
		/// <value>The agent inventory summary.</value>
		public BusinessObjectSummary AgentInventorySummary { get; private set; }
		/// <summary>
		/// Gets a value indicating whether this instance is job associated.
		/// </summary>
		/// <value><c>true</c> if this instance is job associated; otherwise, <c>false</c>.</value>
		public bool IsJobAssociated { get; private set; }
		/// <summary>
		/// Gets the job header summary.
		/// </summary>
		/// <value>The job header summary.</value>
		public BusinessObjectSummary JobHeaderSummary { get; private set; }

		#endregion

		/// <summary>
		/// Initializes a new instance of the <see cref="ReceiveCusres04AMessageHostedWorkflow"/> class.
		/// </summary>
		public ReceiveCusres04AMessageHostedWorkflow()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Gets the agent inventory from declaration.
		/// </summary>
		/// <param name="sender">The sender.</param>
		/// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
		void GetAgentInventoryFromDeclaration(object sender, EventArgs e)
		{
			int attempt = 0;
			while (attempt < 4)
			{
				try
				{
				if (!FindDeclaration.DeclarationFound) return;
				m_Logger.Debug("Getting PersistenceManager");
				var pm = new PersistenceManagerFactory().CreatePersistenceManager();
				m_Logger.Debug("Retrieving business object from summary");
				var inventoryBusinessObject = FindDeclaration.DeclarationSummary.GetBusinessObject(pm) as Declaration;
				Guard.Check.ValidBusinessObject<Declaration>(inventoryBusinessObject);
				m_Logger.Debug("Generating related JobHeader summary if it exists");
				if (!BusinessObjectFunctions.IsBusinessObjectNull(inventoryBusinessObject.JobHeader))
				{
					m_Logger.Debug("Creating JobHeader business object summary");
					IsJobAssociated = true;
					JobHeaderSummary = BusinessObjectSummary.Create(inventoryBusinessObject.JobHeader.JobHeaderID, typeof (JobHeader));
				}
				m_Logger.Debug("Generating related AgentInventory summary if it exists");
				var dataRow = inventoryBusinessObject.AgentInventory;
				if (BusinessObjectFunctions.IsBusinessObjectNull(dataRow)) return;
				m_Logger.Debug("Creating AgentInventory business object summary");
				AgentInventorySummary = BusinessObjectSummary.Create(dataRow.AgentInventoryID, typeof (AgentInventory));
				m_Logger.Debug("Setting CustomsStatusCode property");
				CustomsStatusCode = dataRow.CustomsStatus.IsNullEntity ? string.Empty : dataRow.CustomsStatus.Code;
				}
				catch (Exception ex)
				{
					if (ex.Message.Contains("deadlock") && attempt < 3)
					{
						attempt++;
						m_Logger.WarnFormat("Retrying transaction after deadlock encountered. Attempt: {0}", attempt);
						Thread.Sleep(1000);
					}
					else
					{
						m_Logger.Error("Throwing the exception", ex);
						throw;
					}

					continue;
				}

				return;
			}
		}

		/// <summary>
		/// Checks whether a job is associated to the originating declaration.
		/// </summary>
		/// <param name="sender">The sender.</param>
		/// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
		void CheckJobAssociatedToDeclarationForMessageWithoutDucr(object sender, EventArgs e)
		{
			int attempt = 0;
			while (attempt < 4)
			{
				try
				{
					if (!LookupOriginatingObject.OriginalBusinessObjectFound) return;
					m_Logger.Debug("Getting PersistenceManager");
					var pm = new PersistenceManagerFactory().CreatePersistenceManager();
					m_Logger.Debug("Retrieving business object from summary");
					var inventoryBusinessObject = LookupOriginatingObject.OriginalBusinessObjectSummary.GetBusinessObject(pm) as Declaration;
					Guard.Check.ValidBusinessObject<Declaration>(inventoryBusinessObject);
					m_Logger.Debug("Generating related JobHeader summary if it exists");
					if (!BusinessObjectFunctions.IsBusinessObjectNull(inventoryBusinessObject.JobHeader))
					{
						m_Logger.Debug("Creating JobHeader business object summary");
						IsJobAssociated = true;
						JobHeaderSummary = BusinessObjectSummary.Create(inventoryBusinessObject.JobHeader.JobHeaderID, typeof(JobHeader));
					}
				}
				catch (Exception ex)
				{
					if (ex.Message.Contains("deadlock") && attempt < 3)
					{
						attempt++;
						m_Logger.WarnFormat("Retrying transaction after deadlock encountered. Attempt: {0}", attempt);
						Thread.Sleep(1000);
					}
					else
					{
						m_Logger.Error("Throwing the exception", ex);
						throw;
					}

					continue;
				}

				return;
			}
		}

		/// <summary>
		/// Checks the job is associated to declaration.
		/// </summary>
		/// <param name="sender">The sender.</param>
		/// <param name="e">The <see cref="System.Workflow.Activities.ConditionalEventArgs"/> instance containing the event data.</param>
		void CheckIsDeclarationAssociatedToJob(object sender, ConditionalEventArgs e)
		{
			e.Result = IsJobAssociated;
		}

		/// <summary>
		/// Checks the type of the message.
		/// </summary>
		/// <param name="sender">The sender.</param>
		/// <param name="e">The <see cref="System.Workflow.Activities.ConditionalEventArgs"/> instance containing the event data.</param>
		void CheckMessageType(object sender, ConditionalEventArgs e)
		{
			var msg = MessageToProcess as IDeclarationResponseMessage;
			e.Result = msg != null && msg.MessageFunction != "27";
		}

		/// <summary>
		/// Checks the type of the message.
		/// </summary>
		/// <param name="sender">The sender.</param>
		/// <param name="e">The <see cref="System.Workflow.Activities.ConditionalEventArgs"/> instance containing the event data.</param>
		void CheckMessageIsErrorType(object sender, ConditionalEventArgs e)
		{
			var msg = MessageToProcess as IDeclarationResponseMessage;
			e.Result = msg != null && msg.MessageFunction == "27";
		}
	}
}
