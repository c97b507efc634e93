/*
 * Applies a batch of receipt amendments to one ERTS inventory as a workflow activity. Execute
 * loads the inventory and then each amendment's receipt and warehouse location through one shared
 * persistence manager. Amendments that change nothing are skipped. Before a receipt is changed,
 * the ids of undelivered release notes tied to its old location are collected into
 * RedundantReleaseNoteIds. Then the receipt is updated and stamped, and a single SaveChanges
 * commits all edits. A nested validator reports design-time errors for inputs that are neither set
 * nor bound.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.Linq;
using System.Workflow.Activities;
using System.Workflow.ComponentModel;
using System.Workflow.ComponentModel.Compiler;
using System.Workflow.ComponentModel.Design;
using System.Workflow.Runtime;
using CYRETIX.Common;
using static CYRETIX.Common.Guard;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.BusinessObjectModel.ErtsReceiptAmendment;
using CYRETIX.Sequoia.BusinessObjectModel.Factory;
using CYRETIX.Sequoia.Common.Resources;
using FensaFen.Persistence;

namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Erts
{
	/// <summary>
	/// Design-time checks come from the nested validator below, which runs the static Check
	/// methods.
	/// </summary>
	[ActivityValidator(typeof(AmendReceiptForErtsActivityValidator))]
	public class AmendReceiptForErtsActivity : Activity
	{
		public static readonly DependencyProperty ErtsInventorySummaryProperty =
			DependencyProperty.Register(
				Utilities.GetMemberName<AmendReceiptForErtsActivity>(x => x.ErtsInventorySummary),
				typeof (BusinessObjectSummary), typeof (AmendReceiptForErtsActivity));

		public static readonly DependencyProperty ReceiptAmendmentRecordsProperty =
			DependencyProperty.Register(
				Utilities.GetMemberName<AmendReceiptForErtsActivity>(x => x.ReceiptAmendmentRecords),
				typeof (ReadOnlyCollection<ReceiptAmendment>),
				typeof (AmendReceiptForErtsActivity));

		public static readonly DependencyProperty CurrentUserIdProperty =
			DependencyProperty.Register(Utilities.GetMemberName<AmendReceiptForErtsActivity>(x => x.CurrentUserId),
			                            typeof (Guid), typeof (AmendReceiptForErtsActivity));

		/// <summary>
		/// Filled by CheckForAffectedReleaseNotes across every amendment in a run. Ids are only
		/// ever added, and duplicates are skipped.
		/// </summary>
		private readonly List<Guid> m_ReleaseNoteIds = new List<Guid>();

		[DebuggerNonUserCode]
		private void InitializeComponent()
		{
			Name = "AmendReceiptForErtsActivity";
		}

		#region Public Properties

		public BusinessObjectSummary ErtsInventorySummary
		{
			get { return ((BusinessObjectSummary) (GetValue(ErtsInventorySummaryProperty))); }
			set { SetValue(ErtsInventorySummaryProperty, value); }
		}


		public ReadOnlyCollection<ReceiptAmendment> ReceiptAmendmentRecords
		{
			get { return ((ReadOnlyCollection<ReceiptAmendment>) (GetValue(ReceiptAmendmentRecordsProperty))); }
			set { SetValue(ReceiptAmendmentRecordsProperty, value); }
		}

		public Guid CurrentUserId
		{
			get { return ((Guid) (GetValue(CurrentUserIdProperty))); }
			set { SetValue(CurrentUserIdProperty, value); }
		}

		/// <summary>
		/// Each call wraps the live list in a new read-only view without copying it, so later
		/// additions show through an existing view.
		/// </summary>
		public ReadOnlyCollection<Guid> RedundantReleaseNoteIds
		{
			get { return new ReadOnlyCollection<Guid>(m_ReleaseNoteIds); }
		}

		#endregion

		public AmendReceiptForErtsActivity()
		{
			InitializeComponent();
		}

		protected override ActivityExecutionStatus Execute(ActivityExecutionContext executionContext)
		{
			// This early exit comes before the Check calls, so a missing summary or user id is not
			// reported when there is nothing to amend.
			if (ReceiptAmendmentRecords == null || ReceiptAmendmentRecords.Count == 0)
			{
				return ActivityExecutionStatus.Closed;
			}
			Check.PropertyNotNull(ErtsInventorySummary, this.GetMemberName(x => x.ErtsInventorySummary));
			Check.PropertyNotEmptyGuid(CurrentUserId, this.GetMemberName(activity => activity.CurrentUserId));
			// One manager is shared by the inventory and every amendment, so the single
			// SaveChanges below commits them together. If a check inside the loop throws,
			// SaveChanges is never reached.
			var persistenceManager = new PersistenceManagerFactory().CreatePersistenceManager();
			var ertsInventory = ErtsInventorySummary.GetBusinessObject(persistenceManager) as ErtsInventory;
			Check.ValidBusinessObject(ertsInventory);
			foreach (var receiptAmendment in ReceiptAmendmentRecords)
			{
				ProcessReceiptAmendment(ertsInventory, receiptAmendment, persistenceManager);
			}
			persistenceManager.SaveChanges();
			
			return ActivityExecutionStatus.Closed;
		}

		private void ProcessReceiptAmendment(ErtsInventory ertsInventory, ReceiptAmendment amendmentRecord, PersistenceManager manager)
		{
			var inventoryReceipt = amendmentRecord.ErtsInventoryReceiptRecord.GetBusinessObject(manager) as ErtsInventoryReceipt;
			Check.ValidBusinessObject(inventoryReceipt);
			var warehouseLocation = amendmentRecord.ErtsWarehouseLocationRecord.GetBusinessObject(manager) as ErtsWarehouseLocation;
			Check.ValidBusinessObject(warehouseLocation);
			// For example, a receipt with the same location, 10 pieces against 10, and the same
			// reference returns here. It is not stamped with ModifiedOn or ModifiedBy, and no
			// release notes are collected for it.
			if (inventoryReceipt.ErtsWarehouseLocation == warehouseLocation
				&& inventoryReceipt.PiecesReceived.Value == amendmentRecord.NumberOfPiecesReceived
				&& inventoryReceipt.WarehouseLocationReference == amendmentRecord.WarehouseLocationReference)
			{
				//Nothing here gets changed, so just exit
				return;
			}

			// Must run before UpdateInventoryReceipt, because it needs the receipt's old location,
			// which that call overwrites.
			CheckForAffectedReleaseNotes(inventoryReceipt.ErtsWarehouseLocation, ertsInventory);
			UpdateInventoryReceipt(inventoryReceipt, warehouseLocation, amendmentRecord);

			inventoryReceipt.ModifiedOn = DateTime.Now;
			inventoryReceipt.ModifiedBy = CurrentUserId;
		}

		/// <summary>
		/// Location and reference are always overwritten. ReceiveGoods runs only when the piece
		/// count changes: 10 to 12 triggers it, while 10 to 10 returns early.
		/// </summary>
		private static void UpdateInventoryReceipt(ErtsInventoryReceipt inventoryReceipt, ErtsWarehouseLocation warehouseLocation, ReceiptAmendment receiptAmendment)
		{
			inventoryReceipt.ErtsWarehouseLocation = warehouseLocation;
			inventoryReceipt.WarehouseLocationReference = receiptAmendment.WarehouseLocationReference;

			if (inventoryReceipt.PiecesReceived.Value == receiptAmendment.NumberOfPiecesReceived)
			{
				return;
			}

			inventoryReceipt.PiecesReceived = receiptAmendment.NumberOfPiecesReceived;
			//Recalculate the received costs and totals now that the number of pieces received has changed
			inventoryReceipt.ErtsReceipt.ReceiveGoods();
		}

		/// <summary>
		/// Pairs each release note with each of its inventory releases. A note is kept when a
		/// release draws on a receipt at the given location and the note has no delivery yet. A
		/// note with several matching releases yields its id more than once, and the Contains check
		/// drops the repeats.
		/// </summary>
		private void CheckForAffectedReleaseNotes(ErtsWarehouseLocation warehouseLocation, ErtsInventory ertsInventory)
		{
			var releaseNoteIds = ertsInventory.ErtsReleaseNotes
				.SelectMany(releaseNote => releaseNote.ErtsInventoryReleases, (releaseNote, inventoryRelease) => new { releaseNote, inventoryRelease })
				.Where(d => d.inventoryRelease.ErtsInventoryReceipt.ErtsWarehouseLocation == warehouseLocation && d.releaseNote.ErtsDelivery.IsBusinessObjectNull())
				.Select(d => d.releaseNote.ErtsReleaseNoteID);

			foreach (var releaseNoteId in releaseNoteIds)
			{
				if (!m_ReleaseNoteIds.Contains(releaseNoteId))
				{
					m_ReleaseNoteIds.Add(releaseNoteId);
				}
			}
		}

		/// <summary>
		/// Error 5001 is added only when the property is both unset and unbound, so either one is
		/// enough to pass.
		/// </summary>
		private static void CheckErtsInventorySummary(AmendReceiptForErtsActivity activity, ValidationErrorCollection errors)
		{
			if (activity.ErtsInventorySummary == null
				&& activity.GetBinding(ErtsInventorySummaryProperty) == null)
			{
				var memberName = activity.GetMemberName(x => x.ErtsInventorySummary);
				var error = new ValidationError(string.Format(WorkflowStringResources.PropertyMustBeBoundOrNotNull, memberName), 5001, false, memberName);
				errors.Add(error);
			}
		}

		private static void CheckReceiptAmendmentRecords(AmendReceiptForErtsActivity activity, ValidationErrorCollection errors)
		{
			if (activity.ReceiptAmendmentRecords == null
				&& activity.GetBinding(ReceiptAmendmentRecordsProperty) == null)
			{
				var memberName = activity.GetMemberName(x => x.ReceiptAmendmentRecords);
				var error = new ValidationError(string.Format(WorkflowStringResources.PropertyMustBeBoundOrNotNull, memberName), 5001, false, memberName);
				errors.Add(error);
			}
		}

		/// <summary>
		/// Only the binding is checked here, because a Guid can never be null. A user id that is
		/// set directly but left unbound still fails validation.
		/// </summary>
		private static void CheckCurrentUserId(AmendReceiptForErtsActivity activity, ValidationErrorCollection errors)
		{
			if (activity.GetBinding(CurrentUserIdProperty) == null)
			{
				var memberName = activity.GetMemberName(x => x.CurrentUserId);
				var error = new ValidationError(string.Format(WorkflowStringResources.PropertyMustBeBoundOrNotNull, memberName), 5001, false, memberName);
				errors.Add(error);
			}
		}

		private class AmendReceiptForErtsActivityValidator
            : ActivityValidator
        {
			/// <summary>
			/// A wrong object type throws instead of adding a validation error. The property checks
			/// are appended to the base errors only when the activity has a parent.
			/// </summary>
			public override ValidationErrorCollection ValidateProperties(ValidationManager manager, object obj)
			{
				var activity = obj as AmendReceiptForErtsActivity;
				if(activity == null)
				{
					throw new InvalidOperationException(string.Format(WorkflowStringResources.InvalidActivityType, obj.GetType(),
					                                                  typeof (AmendReceiptForErtsActivity)));
				}
				var errors = base.ValidateProperties(manager, obj);
				if(activity.Parent != null)
				{
					CheckErtsInventorySummary(activity, errors);
					CheckReceiptAmendmentRecords(activity, errors);
					CheckCurrentUserId(activity, errors);
				}
				return errors;
			}
		}
	}
}
