/*
 * Builds persistence queries for ValuationMethod entities, either unfiltered or matched on code,
 * returning a new query object on each call.
 */
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;

namespace CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary
{
	public static class ValuationMethodQueries
	{
		public static RdbQuery GetValuationMethods()
		{
			// With no filter, this query covers every ValuationMethod.
			return new RdbQuery(typeof(ValuationMethod));
		}

		/// <summary>
		/// Gets a ValuationMethod by its code
		/// </summary>
		/// <returns></returns>
		public static RdbQuery GetValuationMethodByCode(string code)
		{
			// Compares the code column for equality with the given value.
			return new RdbQuery(typeof(ValuationMethod), ValuationMethodDataRow.CodeEntityColumn, EntityQueryOp.EQ, code);
		}
	}
}
