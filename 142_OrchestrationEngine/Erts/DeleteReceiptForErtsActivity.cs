/*
 * Runs as a Windows Workflow activity that zeroes and deletes the ERTS inventory receipts named by
 * its bound amendment records, and deletes a parent receipt once none of its inventory receipts
 * remain undeleted. Execute loads the inventory through one persistence manager, hands each record
 * to ProcessAmendment, and saves everything once at the end. Before each receipt is changed,
 * CheckForAffectedReleaseNotes collects the ids of undelivered release notes drawing from that
 * receipt's warehouse location into a private list, exposed as RedundantReleaseNoteIds. A nested
 * validator requires the three inputs to be bound or set whenever the activity has a parent.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Workflow.ComponentModel;
using CYRETIX.Common;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.BusinessObjectModel.ErtsReceiptAmendment;
using CYRETIX.Sequoia.BusinessObjectModel.Factory;
using CYRETIX.Sequoia.Common.Resources;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using PostSharp.Aspects;
using Utilities = CYRETIX.Common.Utilities;

namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Erts
{
	/// <summary>
	/// An activity to delete ERTS receipt.
	/// </summary>
	[System.Workflow.ComponentModel.Compiler.ActivityValidator(typeof(DeleteReceiptForErtsActivityValidator))]
	public class DeleteReceiptForErtsActivity : Activity
	{
		#region Constructors

		/// <summary>
		/// Initializes a new instance of the <see cref="DeleteReceiptForErtsActivity"/> class.
		/// </summary>
		public DeleteReceiptForErtsActivity()
		{
			InitializeComponent();
		}

		#endregion

		#region Fields

		/// <summary>
		/// Registered under the name GetMemberName returns for the matching property, so the
		/// dependency property and the CLR property wrapper share one name for binding.
		/// </summary>
		public static readonly DependencyProperty ErtsInventorySummaryProperty =
			DependencyProperty.Register(Utilities.GetMemberName<DeleteReceiptForErtsActivity>(x => x.ErtsInventorySummary),
				typeof(BusinessObjectSummary), typeof(DeleteReceiptForErtsActivity));

		public static readonly DependencyProperty ReceiptAmendmentRecordsProperty =
			DependencyProperty.Register(Utilities.GetMemberName<DeleteReceiptForErtsActivity>(x => x.ReceiptAmendmentRecords),
				typeof(ReadOnlyCollection<ReceiptAmendment>), typeof(DeleteReceiptForErtsActivity));

		public static readonly DependencyProperty CurrentUserIdProperty =
			DependencyProperty.Register(Utilities.GetMemberName<DeleteReceiptForErtsActivity>(x => x.CurrentUserId),
			typeof(Guid), typeof(DeleteReceiptForErtsActivity));


		/// <summary>
		/// Filled only by CheckForAffectedReleaseNotes, which skips ids already present, so each
		/// release note id appears once however many receipts share a location.
		/// </summary>
		private readonly List<Guid> m_ReleaseNoteIds = new List<Guid>();

		#endregion

		#region Properties

		/// <summary>
		/// Gets or sets the ERTS inventory summary.
		/// </summary>
		/// <value>The ERTS inventory summary.</value>
		public BusinessObjectSummary ErtsInventorySummary
		{
			get { return (BusinessObjectSummary)GetValue(ErtsInventorySummaryProperty); }
			set { SetValue(ErtsInventorySummaryProperty, value); }
		}

		/// <summary>
		/// Gets or sets the ERTS receipt amendment records.
		/// </summary>
		/// <value>The ERTS receipt amendment records.</value>
		public ReadOnlyCollection<ReceiptAmendment> ReceiptAmendmentRecords
		{
			get { return (ReadOnlyCollection<ReceiptAmendment>)(GetValue(ReceiptAmendmentRecordsProperty)); }
			set { SetValue(ReceiptAmendmentRecordsProperty, value); }
		}

		/// <summary>
		/// Gets or sets current user id.
		/// </summary>
		/// <value>A global unique id of the user.</value>
		public Guid CurrentUserId
		{
			get { return (Guid)GetValue(CurrentUserIdProperty); }
			set { SetValue(CurrentUserIdProperty, value); }
		}

		/// <summary>
		/// Gets the list of amended release note ids.
		/// </summary>
		public ReadOnlyCollection<Guid> RedundantReleaseNoteIds
		{
			// Returns a new read-only wrapper on each call, but it reads the live list, so ids
			// added later show through an earlier wrapper.
			get { return new ReadOnlyCollection<Guid>(m_ReleaseNoteIds); }
		}

		#endregion

		#region Methods

		protected override ActivityExecutionStatus Execute(ActivityExecutionContext executionContext)
		{
			// A null or empty record set closes at once, before the guards, so a missing summary
			// or empty user id is not reported here and nothing is loaded or saved.
			if (ReceiptAmendmentRecords == null || ReceiptAmendmentRecords.Count == 0)
			{
				return ActivityExecutionStatus.Closed;
			}
			//else
			Guard.Check.PropertyNotNull(ErtsInventorySummary, this.GetMemberName(activity => activity.ErtsInventorySummary));
			Guard.Check.PropertyNotEmptyGuid(CurrentUserId, this.GetMemberName(activity => activity.CurrentUserId));

			// One manager serves every record, so all receipt changes are held until the single
			// SaveChanges below.
			PersistenceManager manager = new PersistenceManagerFactory().CreatePersistenceManager();

			ErtsInventory ertsInventory = ErtsInventorySummary.GetBusinessObject(manager) as ErtsInventory;
			// The as cast yields null when the summary resolves to something other than an
			// ErtsInventory, and that result goes to the validity guard.
			Guard.Check.ValidBusinessObject<ErtsInventory>(ertsInventory);

			foreach (ReceiptAmendment receiptAmendmentRecord in ReceiptAmendmentRecords)
			{
				ProcessAmendment(ertsInventory, receiptAmendmentRecord, manager);
			}

			// If any record throws before this point, this method saves none of the changes made
			// for earlier records.
			manager.SaveChanges();
			return ActivityExecutionStatus.Closed;
		}

		private void ProcessAmendment(ErtsInventory ertsInventory, ReceiptAmendment receiptAmendmentRecord, PersistenceManager manager)
		{
			ErtsInventoryReceipt receipt = receiptAmendmentRecord.ErtsInventoryReceiptRecord.GetBusinessObject(manager) as ErtsInventoryReceipt;
			Guard.Check.ValidBusinessObject<ErtsInventoryReceipt>(receipt);

			// Runs before the receipt is zeroed or deleted, so the scan sees the location as it
			// stands before this amendment.
			CheckForAffectedReleaseNotes(receipt.ErtsWarehouseLocation, ertsInventory);

			//update inventory receipt
			receipt.PiecesReceived = 0;
			// Local time from DateTime.Now, not UTC.
			receipt.ModifiedOn = DateTime.Now;
			receipt.ModifiedBy = CurrentUserId;
			receipt.UpdateGoodsReceived();

			//remove inventory receipt
			ErtsReceipt ertsReceipt = receipt.ErtsReceipt;
			ertsReceipt.DeleteInventoryReceipt(receipt);

			//delete receipt if last ERTS receipt is removed
			if (!ertsReceipt.ErtsInventoryReceipts.Any(x => !x.IsDeleted))
			{
				ertsReceipt.Delete();
			}
		}

		private void CheckForAffectedReleaseNotes(ErtsWarehouseLocation warehouseLocation, ErtsInventory ertsInventory)
		{
			// Pairs every release note with each of its inventory releases, keeps pairs whose
			// release draws from a receipt at this location and whose note has no delivery, then
			// takes the note id; a note with two matching releases yields its id twice, hence the
			// Contains check.
			foreach (Guid ertsReleaseNoteId in ertsInventory.ErtsReleaseNotes.SelectMany(
				releaseNote => releaseNote.ErtsInventoryReleases,
				(releaseNote, inventoryRelease) => new {releaseNote, inventoryRelease})
				.Where(d => d.inventoryRelease.ErtsInventoryReceipt.ErtsWarehouseLocation == warehouseLocation
					&& BusinessObjectFunctions.IsBusinessObjectNull(d.releaseNote.ErtsDelivery))
				.Select(d => d.releaseNote.ErtsReleaseNoteID))
			{
				if (!m_ReleaseNoteIds.Contains(ertsReleaseNoteId))
				{
					m_ReleaseNoteIds.Add(ertsReleaseNoteId);
				}
			}
		}

		/// <summary>
		/// Adds an error only when the property is both null and unbound; 0x1389 is the error
		/// number, and false marks it as an error rather than a warning.
		/// </summary>
		private static void CheckErtsInventorySummary(DeleteReceiptForErtsActivity activity, 
			System.Workflow.ComponentModel.Compiler.ValidationErrorCollection errors)
		{
			if (activity.ErtsInventorySummary == null && activity.GetBinding(ErtsInventorySummaryProperty) == null)
			{
				string propertyName = activity.GetMemberName(x => x.ErtsInventorySummary);
				errors.Add(new System.Workflow.ComponentModel.Compiler.ValidationError(
					string.Format(WorkflowStringResources.PropertyMustBeBoundOrNotNull, propertyName), 0x1389, false, propertyName));
			}
		}

		private static void CheckReceiptAmendmentRecords(DeleteReceiptForErtsActivity activity,
			System.Workflow.ComponentModel.Compiler.ValidationErrorCollection errors)
		{
			if (activity.ReceiptAmendmentRecords == null && activity.GetBinding(ReceiptAmendmentRecordsProperty) == null)
			{
				string propertyName = activity.GetMemberName(x => x.ReceiptAmendmentRecords);
				errors.Add(new System.Workflow.ComponentModel.Compiler.ValidationError(
					string.Format(WorkflowStringResources.PropertyMustBeBoundOrNotNull, propertyName), 0x1389, false, propertyName));
			}
		}

		private static void CheckCurrentUserId(DeleteReceiptForErtsActivity activity,
			System.Workflow.ComponentModel.Compiler.ValidationErrorCollection errors)
		{
			// A Guid cannot be null, so only the binding is checked; a literal value set without a
			// binding still produces an error.
			if (activity.GetBinding(CurrentUserIdProperty) == null)
			{
				string propertyName = activity.GetMemberName(x => x.CurrentUserId);
				errors.Add(new System.Workflow.ComponentModel.Compiler.ValidationError(
					string.Format(WorkflowStringResources.PropertyMustBeBoundOrNotNull, propertyName), 0x1389, false, propertyName));
			}
		}

		#endregion

		#region Validation

		#region Private Validator Class

		/// <summary>
		/// Attached through the ActivityValidator attribute on the class, so the workflow compiler
		/// runs it at design and compile time.
		/// </summary>
		private class DeleteReceiptForErtsActivityValidator : System.Workflow.ComponentModel.Compiler.ActivityValidator
		{
			public override System.Workflow.ComponentModel.Compiler.ValidationErrorCollection ValidateProperties(
				System.Workflow.ComponentModel.Compiler.ValidationManager manager, object obj)
			{
				DeleteReceiptForErtsActivity activity = obj as DeleteReceiptForErtsActivity;
				if (activity == null)
				{
					throw new InvalidOperationException(string.Format(WorkflowStringResources.InvalidActivityType, 
						obj.GetType(), typeof(DeleteReceiptForErtsActivity)));
				}
				//else

				System.Workflow.ComponentModel.Compiler.ValidationErrorCollection errors = base.ValidateProperties(manager, obj);
				// The input checks apply only to an activity placed inside a parent; one with no
				// parent gets just the base validator's errors.
				if (activity.Parent != null)
				{
					CheckErtsInventorySummary(activity, errors);
					CheckReceiptAmendmentRecords(activity, errors);
					CheckCurrentUserId(activity, errors);
				}

				return errors;
			}
		}

		#endregion

		#endregion

		#region Component Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		[System.Diagnostics.DebuggerNonUserCode]
		private void InitializeComponent()
		{
			this.Name = "DeleteReceiptForErtsActivity";
		}

		#endregion
	}
}
