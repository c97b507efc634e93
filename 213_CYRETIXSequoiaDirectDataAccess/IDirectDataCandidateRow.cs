/*
 * Names a table and its key column, and returns a row's key as a Guid, with no write methods.
 */
namespace CYRETIX.Sequoia.DirectDataAccess
{
	using System;

	public interface IDirectDataCandidateRow
	{
		string PrimaryKeyName { get; }
		string TableName { get; }

		Guid LookupPrimaryKey();
	}
}
