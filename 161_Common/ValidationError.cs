/*
 * Holds one validation failure: its level, message and rule name, plus the names of the properties
 * it applies to. The names start empty and are added one at a time.
 */
using System.Collections.Generic;

namespace CYRETIX.Sequoia.Common.Domain.Validation
{
    public class ValidationError : IValidationError
    {
        #region Private Fields

        private IList<string> m_ApplicablePropertyNames;

        #endregion

        #region Public Properties

        public ValidationLevel ErrorType{ get; private set; }

        public string ErrorMessage{ get; private set; }

        public string RuleName { get; set; }

        /// <summary>
        /// Returns the live internal list typed as a sequence, so names added later show up through
        /// it, and duplicates are kept.
        /// </summary>
        public IEnumerable<string> ApplicablePropertyNames
        {
            get { return m_ApplicablePropertyNames; }
        }

        #endregion Public Properties

        #region Constructor

        public ValidationError(ValidationLevel errorType, string errorMessage, string ruleName)
        {
            ErrorType = errorType;
            ErrorMessage = errorMessage;
            RuleName = ruleName;

            m_ApplicablePropertyNames = new List<string>();
        }

        #endregion

        #region Public Methods

        public void AddApplicablePropertyName(string name)
        {
            m_ApplicablePropertyNames.Add(name);
        }

        #endregion
    }
}
