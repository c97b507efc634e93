/*
 * Declares one generic filter step that takes a method name, a token-based request, its record
 * list response and an entity list, and returns an entity list of the same entity type.
 */
using CYRETIX.Sequoia.Api.Contracts.DataContracts.Request;
using CYRETIX.Sequoia.Api.Contracts.DataContracts.Response;
using FensaFen.Persistence;

namespace CYRETIX.Sequoia.Api
{
	public interface IQueryTokenFilter
	{
		EntityList<TBusinessObject> ApplyFilter<TBusinessObject>(
			string methodName,
			TokenBasedRequest request,
			SequoiaRecordListResponse response,
			EntityList<TBusinessObject> records) where TBusinessObject : Entity;
	}
}
