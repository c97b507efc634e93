/*
 * Tells whether a persistence save exception was raised by the one check constraint named in
 * ConstraintName, so that this message's alert can be chosen for it.
 */
using System;
using System.Text.RegularExpressions;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
using FensaFen.Persistence;

namespace CYRETIX.Sequoia.Client.Infrastructure.DevForce.PersistenceController
{
    public class CheckConstraintErrorMessage : ISaveErrorMessage
    {
        private Regex m_RegExCache;

        public IAlertMessage AlertMessage { get; set; }
        public string ConstraintName { get; set; }

        public bool CanProvideMessageForException(Exception exception)
        {
            if (!(exception is PersistenceManagerSaveException))
                return false;
            if (!exception.Message.Contains("conflicted with the CHECK constraint"))
                return false;

            // The pattern is built on first use and reused by later calls on the same instance;
            // the non-greedy group matches each quoted part separately.
            if (m_RegExCache == null)
                m_RegExCache = new Regex("\"(.*?)\"");

            var constraintNames = m_RegExCache.Matches(exception.Message);
            // The message must hold exactly three quoted parts, and only the first is compared,
            // ignoring case; quotes "A", "B", "C" match a ConstraintName of "a".
            if (constraintNames.Count != 3)
                return false;

            return constraintNames[0].Groups[1].Value.Equals(ConstraintName, StringComparison.OrdinalIgnoreCase);
        }
    }
}
