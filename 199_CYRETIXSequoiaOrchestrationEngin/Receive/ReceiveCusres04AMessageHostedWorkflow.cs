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
		// the activity fields that InitializeComponent sets: built from Receive/ReceiveCusres04AMessageHostedWorkflow.Designer.cs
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
