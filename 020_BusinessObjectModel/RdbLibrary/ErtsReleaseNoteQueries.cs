/*
 * Builds persistence queries over ERTS release notes and inventory: one by note reference, one by
 * a list of note IDs with related inventory spanned in, and one for inventory rows by ID through
 * raw SQL. Each method only builds the query, and the caller runs it.
 */
namespace CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary
{
	#region Usings

	using System;
	using System.Collections.Generic;
	using System.Linq;

	using FensaFen.Persistence;
	using FensaFen.Persistence.Rdb;

	#endregion Usings

	public static class ErtsReleaseNoteQueries
	{
		#region Public Static Methods

		/// <summary>
		/// Function to fetch the release note by the reference as passed in.
		/// </summary>
		/// <param name="referenceNumber">Release note reference.</param>
		/// <returns>An RdbQuery that when Executed will fetch the release note.</returns>
		public static FensaFen.Persistence.Rdb.RdbQuery GetErtsReleaseNoteByReferenceNumber(string referenceNumber)
		{
			return new RdbQuery(typeof(ErtsReleaseNote), EntityPropertyDescriptors.ErtsReleaseNote.Reference.Name,
				EntityQueryOp.EQ, referenceNumber);
		}

		public static FensaFen.Persistence.Rdb.RdbQuery GetReleaseNotesAndRelatedEntitiesForDelivery(IList<ErtsReleaseNote> releaseNotes)
		{
			var query = new RdbQuery(typeof(ErtsReleaseNote));
			// Each note adds an ID equality clause followed by Or, so a row matches when its ID
			// equals any of the listed notes.
			foreach (ErtsReleaseNote releaseNote in releaseNotes)
			{
				query.AddClause(ErtsReleaseNoteDataRow.ErtsReleaseNoteIDEntityColumn, EntityQueryOp.EQ, releaseNote
					.ErtsReleaseNoteID);
				query.AddOperator(EntityBooleanOp.Or);
			}

			// Spans the ErtsInventory relation so that the linked inventory records load along
			// with the notes.
			query.AddSpan(EntityRelations.ErtsInventory_ErtsReleaseNote);

			return query;
		}

		public static IEntityQuery GetReleaseNotesAndRelatedEntitiesFromErtsInventoryRecordsForDelivery(IList<ErtsInventory> ertsInventoryRecords)
		{
			IEnumerable<Guid> ertsInventoryIds = ertsInventoryRecords.Select(ertsInventoryRecord => ertsInventoryRecord.ErtsInventoryID);
			// The IDs are joined into a quoted IN list: IDs a and b give IN ('a', 'b'), and an
			// empty list gives IN ('').
			return new PassthruRdbQuery(typeof(ErtsInventory), String.Format(
				"SELECT * FROM [Ccsuk].[ErtsInventory] WHERE ErtsInventoryID IN ('{0}')",
				string.Join("', '", ertsInventoryIds)));
		}

		#endregion Public Static Methods
	}
}
