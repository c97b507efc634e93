/*
 * Decides whether a persistence save exception reports a UNIQUE KEY violation for the index named
 * in IndexName. It checks the type and message text, then compares the first single-quoted token
 * case-insensitively. The regex is built once and cached.
 */
using System;
using System.Text.RegularExpressions;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;

namespace CYRETIX.Sequoia.Client.Infrastructure.DevForce.PersistenceController
{
    public class UniqueIndexViolationErrorMessage : ISaveErrorMessage
    {
        private Regex m_RegExCache;

        public IAlertMessage AlertMessage { get; set; }
        public string IndexName { get; set; }

        #region ISaveErrorMessage Members

        public bool CanProvideMessageForException(Exception exception)
        {
            if (!(exception is FensaFen.Persistence.PersistenceManagerSaveException))
            {
                return false;
            }

            if (!exception.Message.Contains("Violation of UNIQUE KEY constraint"))
            {
                return false;
            }

            if (m_RegExCache == null)
            {
                m_RegExCache = new Regex(@"\'(.*?)\'");
            }

            var matches = m_RegExCache.Matches(exception.Message);

            // Exactly two quoted pieces are required. The lazy .*? ends each match at the next
            // quote, so 'X' and 'Y' give two matches, and X is compared.
            if (matches.Count != 2)
            {
                return false;
            }

            return matches[0].Groups[1].Value.Equals(IndexName, StringComparison.InvariantCultureIgnoreCase);
        }

        #endregion
    }
}
