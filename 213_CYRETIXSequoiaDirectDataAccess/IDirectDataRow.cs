/*
 * Gives each row interface shown its key, key column and table name, and lets the row insert,
 * update or delete itself.
 */
namespace CYRETIX.Sequoia.DirectDataAccess
{
	using System;

	public interface IDirectDataRow
	{
		Guid PrimaryKey { get; }
		string PrimaryKeyName { get; }
		string TableName { get; }

		Guid Insert();
		void Update();
		void Delete();
		void Delete(string whereClause);
	}
}
