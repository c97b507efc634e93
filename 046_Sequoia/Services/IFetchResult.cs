/*
 * Result of a fetch call: the fetched entity plus any error messages, limited to ISequoiaEntity
 * types.
 */
using System.Collections.Generic;
using CYRETIX.Sequoia.Common.Domain.Entities;

namespace CYRETIX.Sequoia.Client.Core.Services
{
    public interface IFetchResult<T> where T : ISequoiaEntity
    {
        T FetchedEntity { get; }
        IEnumerable<string> ErrorMessages { get; }
    }
}
