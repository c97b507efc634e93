/*
 * Holds a process-wide map from mask expression names to their resolved expressions, so each name
 * is looked up once; entries are add-only and the first value stored for a name wins.
 */
using System.Collections.Generic;

namespace CYRETIX.Sequoia.Controls.WinForms.ExtenderProviders
{
    internal static class RegExMaskExpressionCache
    {
        #region Internal Methods

        internal static string GetExpression(string key)
        {
            // A missing name returns an empty string, which callers treat as a cache miss.
            if (m_RegexExpressionsDictionary.ContainsKey(key))
            {
                return m_RegexExpressionsDictionary[key];
            }

            return string.Empty;
        }

        internal static void SetExpression(string key, string value)
        {
            if (!m_RegexExpressionsDictionary.ContainsKey(key))
            {
                m_RegexExpressionsDictionary.Add(key, value);
            }
        }

        #endregion

        #region Private Members

        private static readonly Dictionary<string, string> m_RegexExpressionsDictionary = new Dictionary<string, string>();

        #endregion
    }
}
