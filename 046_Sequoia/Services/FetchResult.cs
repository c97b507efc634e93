/*
 * Holds the outcome of a fetch call: the fetched entity, left at its default when nothing was
 * found, and error messages kept in the order they were added.
 */
using System.Collections.Generic;
using CYRETIX.Sequoia.Common.Domain.Entities;

namespace CYRETIX.Sequoia.Client.Core.Services
{
    public class FetchResult<T> : IFetchResult<T> where T : ISequoiaEntity
    {
        private readonly List<string> m_ErrorMessages = new List<string>();

        public T FetchedEntity
        {
            get; set;
        }

        public IEnumerable<string> ErrorMessages
        {
            get
            {
                return m_ErrorMessages;
            }
        }

        public void AddErrorMessage(string errorMessage)
        {
            m_ErrorMessages.Add(errorMessage);
        }
    }
}
