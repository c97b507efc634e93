/*
 * A Windows Workflow sequence activity that creates and prints an ERTS release note only when an
 * inventory record passes a chain of checks. Its one IfElse branch guards the
 * CreateAndPrintErtsReleaseNote child with a code condition. That condition loads the inventory
 * from the bound BusinessObjectSummary and checks release blockers, piece counts, already printed
 * releases and the badge's role settings. On success it stores the record's agent reference, which
 * the child reads through an activity binding together with the same summary. A nested validator
 * requires the summary to be set or bound once the activity sits inside a parent.
 */
using System;
using System.Linq;
using System.Workflow.Activities;
using System.Workflow.ComponentModel;
using System.Workflow.ComponentModel.Compiler;
using CYRETIX.Common;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.BusinessObjectModel.Factory;
using CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary;
using CYRETIX.Sequoia.Common.Resources;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;

namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Erts
{
	[ActivityValidator(typeof(PrintAutomaticReleaseNoteForErtsInventoryActivity.PrintAutomaticReleaseNoteForErtsInventoryActivityValidator))]
	public class PrintAutomaticReleaseNoteForErtsInventoryActivity : SequenceActivity
	{
		#region Fields

		[NonSerialized]
		private static readonly ILoggingService m_Logger = new LoggingService(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

		/// <summary>
		/// Registered as a dependency property so a parent workflow can bind the summary; the
		/// validator below rejects the activity when it is neither set nor bound.
		/// </summary>
		public static DependencyProperty BusinessObjectSummaryProperty = DependencyProperty.Register(
			Utilities.GetMemberName<PrintAutomaticReleaseNoteForErtsInventoryActivity>(x => x.BusinessObjectSummary), 
			typeof(BusinessObjectSummary), 
			typeof(PrintAutomaticReleaseNoteForErtsInventoryActivity));

		/// <summary>
		/// Written only by the condition handler when every check passes, and read by the child
		/// activity through activitybind1.
		/// </summary>
		private string m_AgentReference;
		private IfElseBranchActivity ThereArePiecesToRelease;
		private CreateAndPrintErtsReleaseNoteActivity CreateAndPrintErtsReleaseNote;

		private IfElseActivity CheckShouldPrintReleaseNote;

		#endregion

		#region Properties

		[ValidationOption(ValidationOption.Required)]
		public BusinessObjectSummary BusinessObjectSummary
		{
			get
			{
				return ((BusinessObjectSummary)(this.GetValue(PrintAutomaticReleaseNoteForErtsInventoryActivity.BusinessObjectSummaryProperty)));
			}
			set
			{
				this.SetValue(PrintAutomaticReleaseNoteForErtsInventoryActivity.BusinessObjectSummaryProperty, value);
			}
		}

		public string AgentReference
		{
			get
			{
				return this.m_AgentReference;
			}
			private set
			{
				this.m_AgentReference = value;
			}
		}

		#endregion

		#region Methods (ct)

		public PrintAutomaticReleaseNoteForErtsInventoryActivity()
		{
			this.InitializeComponent();
		}

		/// <summary>
		/// Code condition for the ThereArePiecesToRelease branch. Each failed check breaks out
		/// without touching e.Result, which leaves it false, so the branch and its print child are
		/// skipped.
		/// </summary>
		private void ReleaseNoteShouldBeAutomaticallyPrinted(object sender, ConditionalEventArgs e)
		{
			Guard.Check.PropertyNotNull(this.BusinessObjectSummary, this.GetMemberName(x => x.BusinessObjectSummary));

			// An attempt is retried only for an exception whose message contains "deadlock", with
			// a one-second pause between attempts. That allows up to four attempts (counts 0 to
			// 3); a fourth deadlock, seen when the count is already 3, is rethrown like any other
			// exception.
			const int MaxDeadlockRetries = 3;
			int deadlockRetries = 0;

			while (deadlockRetries <= MaxDeadlockRetries)
			{
				try
				{
					m_Logger.DebugFormat("About to get the ErtsInventory record... Attempt #{0}", deadlockRetries);
					var inventoryRecord = GetErtsInventoryRecord();

					if (inventoryRecord.IsBusinessObjectNull())
					{
						m_Logger.Debug("ErtsInventory not retrieved.");
						break;
					}

					// Any item returned by CanReleaseGoods stops the check.
					if (inventoryRecord.CanReleaseGoods().Any())
					{
						m_Logger.Debug("Cannot release goods.");
						break;
					}

					// Every expected piece must have been received before a note can be printed
					// automatically.
					if (inventoryRecord.PiecesExpected != inventoryRecord.PiecesReceived)
					{
						m_Logger.Debug("Status 1 not set.");
						break;
					}

					if (!DetermineIfThereArePiecesToAutoRelease(inventoryRecord))
					{
						m_Logger.Debug("No pieces avaialable to release.");
						break;
					}

					if (!CheckAutoPrintReleaseNoteSetting(inventoryRecord))
					{
						m_Logger.Debug("Auto print release notes not set for badge.");
						break;
					}

					m_Logger.DebugFormat("Setting AgentReference property to [{0}]", inventoryRecord.AgentReference);
					AgentReference = inventoryRecord.AgentReference;
					m_Logger.Debug("All looks good, release note should be printed.");
					e.Result = true;

					break;
				}
				catch (Exception ex)
				{
					if (ex.Message.Contains("deadlock") && deadlockRetries < MaxDeadlockRetries)
					{
						deadlockRetries++;
						m_Logger.WarnFormat("Retrying after deadlock encountered. Attempt: {0}", deadlockRetries);
						System.Threading.Thread.Sleep(1000);
					}
					else
					{
						m_Logger.Error("Throwing the exception", ex);
						throw;
					}
				}
			}
		}

		/// <summary>
		/// Sums PiecesDelivered across the releases of printed notes only; notes not yet printed
		/// are ignored. For example, with 10 pieces expected and printed notes releasing 4 and 6,
		/// the total of 10 yields false; with only the 4 printed, it yields true.
		/// </summary>
		private bool DetermineIfThereArePiecesToAutoRelease(ErtsInventory inventoryRecord)
		{
			var totalPiecesReleased = inventoryRecord.ErtsReleaseNotes
				.Where(releaseNote => releaseNote.HasBeenPrinted)
				.Sum(releaseNote => releaseNote.ErtsInventoryReleases.Sum(x => x.PiecesDelivered));

			m_Logger.DebugFormat("Total pieces released [{0}]", totalPiecesReleased);
			m_Logger.DebugFormat("Pieces expected [{0}]", inventoryRecord.PiecesExpected);

			return totalPiecesReleased < inventoryRecord.PiecesExpected;
		}

		/// <summary>
		/// A new persistence manager is created on every call, so an attempt after a deadlock loads
		/// the record through a fresh manager.
		/// </summary>
		private ErtsInventory GetErtsInventoryRecord()
		{
			m_Logger.Debug("Getting PersistenceManager");
			var manager = new PersistenceManagerFactory().CreatePersistenceManager();
			m_Logger.Debug("Retrieving business object from summary");
			return BusinessObjectSummary.GetBusinessObject(manager) as ErtsInventory;
		}

		/// <summary>
		/// Returns true as soon as any role setting related to the inventory's badge has
		/// PrintReleaseNoteOnClearance set; when no settings are found, it returns false.
		/// </summary>
		private bool CheckAutoPrintReleaseNoteSetting(ErtsInventory inventory)
		{
			m_Logger.DebugFormat(
				"Looking up ErtsRoleSettings for badge [{0}{1}]",
				inventory.Badge.Role,
				inventory.Badge.UnLocation.IataPortCode);

			var settings = inventory.PersistenceManager.GetEntities<ErtsRoleSetting>(ErtsRoleSettingQueries.GetErtsRoleSettingsRelatedToBadge(inventory.Badge));

			foreach (var setting in settings)
			{
				m_Logger.DebugFormat(
					"'PrintReleaseNoteOnClearance' setting for ErtsRoleSetting ID [{0}] is [{1}]",
					setting.ErtsRoleID,
					setting.PrintReleaseNoteOnClearance);

				if (!setting.PrintReleaseNoteOnClearance)
				{
					continue;
				}

				return true;
			}

			return false;
		}

		#endregion
		#region Methods (Component Designer)

		/// <summary>
		/// Builds the tree sequence → IfElse → single branch → print child, with no else branch, so
		/// a false condition runs nothing. Both bindings point the child's properties at this
		/// activity's AgentReference and BusinessObjectSummary.
		/// </summary>
		[System.Diagnostics.DebuggerNonUserCode()]
		private void InitializeComponent()
		{
			this.CanModifyActivities = true;
			ActivityBind activitybind1 = new ActivityBind();
			ActivityBind activitybind2 = new ActivityBind();
			System.Workflow.Activities.CodeCondition codecondition1 = new System.Workflow.Activities.CodeCondition();
			this.CreateAndPrintErtsReleaseNote = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Erts.CreateAndPrintErtsReleaseNoteActivity();
			this.ThereArePiecesToRelease = new System.Workflow.Activities.IfElseBranchActivity();
			this.CheckShouldPrintReleaseNote = new System.Workflow.Activities.IfElseActivity();
			// 
			// activitybind1
			// 
			activitybind1.Name = "PrintAutomaticReleaseNoteForErtsInventoryActivity";
			activitybind1.Path = "AgentReference";
			// 
			// activitybind2
			// 
			activitybind2.Name = "PrintAutomaticReleaseNoteForErtsInventoryActivity";
			activitybind2.Path = "BusinessObjectSummary";
			// 
			// CreateAndPrintErtsReleaseNote
			// 
			this.CreateAndPrintErtsReleaseNote.Name = "CreateAndPrintErtsReleaseNote";
			this.CreateAndPrintErtsReleaseNote.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Erts.CreateAndPrintErtsReleaseNoteActivity.AgentsReferenceProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind1)));
			this.CreateAndPrintErtsReleaseNote.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Erts.CreateAndPrintErtsReleaseNoteActivity.ErtsInventoryBusinessObjectSummaryProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind2)));
			// 
			// ThereArePiecesToRelease
			// 
			this.ThereArePiecesToRelease.Activities.Add(this.CreateAndPrintErtsReleaseNote);
			codecondition1.Condition += new System.EventHandler<System.Workflow.Activities.ConditionalEventArgs>(this.ReleaseNoteShouldBeAutomaticallyPrinted);
			this.ThereArePiecesToRelease.Condition = codecondition1;
			this.ThereArePiecesToRelease.Name = "ThereArePiecesToRelease";
			// 
			// CheckShouldPrintReleaseNote
			// 
			this.CheckShouldPrintReleaseNote.Activities.Add(this.ThereArePiecesToRelease);
			this.CheckShouldPrintReleaseNote.Name = "CheckShouldPrintReleaseNote";
			// 
			// PrintAutomaticReleaseNoteForErtsInventoryActivity
			// 
			this.Activities.Add(this.CheckShouldPrintReleaseNote);
			this.Name = "PrintAutomaticReleaseNoteForErtsInventoryActivity";
			this.CanModifyActivities = false;

		}

		#endregion

		/// <summary>
		/// Design-time validator attached through the ActivityValidator attribute on the class.
		/// </summary>
		private class PrintAutomaticReleaseNoteForErtsInventoryActivityValidator : ActivityValidator
		{
			#region Methods

			public override ValidationErrorCollection ValidateProperties(ValidationManager manager, object obj)
			{
				var activity = obj as PrintAutomaticReleaseNoteForErtsInventoryActivity;

				if (activity == null)
				{
					// Raised when the validator is handed any object other than this activity
					// type.
					throw new InvalidOperationException(
						string.Format(
							WorkflowStringResources.InvalidActivityType,
							obj.GetType(),
							typeof(PrintAutomaticReleaseNoteForErtsInventoryActivity)));
				}

				var errors = base.ValidateProperties(manager, obj);

				// The summary is checked only when the activity is placed inside a parent, so an
				// activity with no parent is not flagged.
				if (activity.Parent != null)
				{
					CheckBusinessObjectSummary(activity, errors);
				}

				return errors;
			}

			private static void CheckBusinessObjectSummary(PrintAutomaticReleaseNoteForErtsInventoryActivity activity, ValidationErrorCollection errors)
			{
				// An error is added only when there is neither a literal value nor a binding. The
				// error number is 5001, the false argument marks it as an error rather than a
				// warning, and the property name is the member it refers to.
				if (activity.BusinessObjectSummary == null && activity.GetBinding(
					PrintAutomaticReleaseNoteForErtsInventoryActivity.BusinessObjectSummaryProperty) == null)
				{
					var member = activity.GetMemberName(x => x.BusinessObjectSummary);
					var validationError = new ValidationError(
						string.Format(WorkflowStringResources.PropertyMustBeBoundOrNotNull, member),
						5001,
						false,
						member);
					errors.Add(validationError);
				}
			}

			#endregion
		}
	}
}
