/*
 * Result of a create call: the created entity plus any error messages, limited to ISequoiaEntity
 * types.
 */
using System.Collections.Generic;
using CYRETIX.Sequoia.Common.Domain.Entities;

namespace CYRETIX.Sequoia.Client.Core.Services
{
    public interface ICreateResult<T> where T : ISequoiaEntity
    {
        T CreatedEntity { get; }
        IEnumerable<string> ErrorMessages { get; }
    }
}
