/*
 * Builds queries that find SAD headers in two ways. One matches the master UCR among headers whose
 * declaration is not deleted. The other matches the entry details held on the acceptance response,
 * reached from the header through its responses as chained subqueries.
 */
namespace CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary
{
	#region Usings

	using System;

	using FensaFen.Persistence;
	using FensaFen.Persistence.Rdb;

	#endregion Usings

	public static class SadHeaderQueries
	{
		#region Public Static Methods

		public static FensaFen.Persistence.Rdb.RdbQuery GetSadHeaderByMasterUcr(string masterUcr)
		{
			var query = new RdbQuery(typeof(SadHeader));

			// switch to query optimizer meansIs not null / not empty 
			// rather than !=
			query.AddClause(SadHeaderDataRow.MasterUcrEntityColumn, EntityQueryOp.IsNotNull);
			query.AddClause(SadHeaderDataRow.MasterUcrEntityColumn, EntityQueryOp.NE, string.Empty);

			query.AddClause(SadHeaderDataRow.MasterUcrEntityColumn, EntityQueryOp.EQ, masterUcr);

			// Filters through the Declaration relation and keeps the headers whose declaration has
			// IsDeleted false.
			RdbSubquery declaration = query.AddSubquery(EntityRelations.Declaration_SadHeader);
			declaration.AddClause(DeclarationDataRow.IsDeletedEntityColumn, EntityQueryOp.EQ, false);

			return query;
		}

		public static FensaFen.Persistence.Rdb.RdbQuery GetSadHeaderByEntryDetails(string epuNumber, string entryNumber, DateTime entryDate)
		{
			var query = new RdbQuery(typeof(SadHeader));

			RdbSubquery response = query.AddSubquery(EntityRelations.SadHeader_SadResponse);
			RdbSubquery acceptance = response.AddSubquery(EntityRelations.SadResponse_SadAcceptanceResponse);

			// The EPU number is a prefix match, while the entry number must match exactly.
			acceptance.AddClause(SadAcceptanceResponseDataRow.EntryEpuNumberEntityColumn, EntityQueryOp.StartsWith, epuNumber);
			acceptance.AddClause(SadAcceptanceResponseDataRow.EntryNumberEntityColumn, EntityQueryOp.EQ, entryNumber);

			// aside: entryTime column is wrongly named, it should be entryDate
		   DateTime dateStart = entryDate.Date;
		   // Covers the whole entry day to its last second: an entryDate at 14:30 gives 00:00:00
		   // to 23:59:59 of that day, so the time part is ignored.
		   DateTime dateEnd = entryDate.Date.AddDays(1.0d).Subtract(new TimeSpan(0,0,0,1));

		   acceptance.AddClause(SadAcceptanceResponseDataRow.EntryTimeEntityColumn, EntityQueryOp.Between, new DateTime[] {dateStart, dateEnd});

			return query;
		}

		#endregion Public Static Methods
	}
}
