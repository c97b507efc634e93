/*
 * Base class for the airway bill models, giving them PropertyChanged notification and an
 * IDataErrorInfo indexer driven by a list of added validation rules. Reading this[name] calls
 * Validate, which runs the rules for that property, re-runs them for any other properties the
 * broken rules name as affected, and returns the matching errors as one encoded string.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text;
using CYRETIX.Sequoia.Controls.Wpf.ToolTipValidation;

namespace CYRETIX.Sequoia.Client.Export.AirwayBill.Mvvm.Model
{
    public class ModelObject : INotifyPropertyChanged, IDataErrorInfo
    {
        public string this[string propertyToValidate]
        {
            get { return Validate(propertyToValidate); }
        }

        public string Error { get; private set; }

        /// <summary>
        /// Returns the live list, not a copy, so rules added through it take effect on the next
        /// validation.
        /// </summary>
        internal IList<IValidatableRule> GetValidationRules()
        {
            return m_ValidationRules;
        }
        protected void RaisePropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
        /// <summary>
        /// Raises one event per name, in the order given; an empty call raises nothing.
        /// </summary>
        public void ManualRaisePropertyChanged(params string[] propertyNames)
        {
            foreach (var propertyName in propertyNames)
            {
                RaisePropertyChanged(propertyName);
            }
        }
        public void AddValidationRule(IValidatableRule rule)
        {
            m_ValidationRules.Add(rule);
        }
        public string Validate(string propertyToValidate)
        {

            // Names are compared case-insensitively, so a broken rule listing "amount" is also
            // reported for "Amount".
            Func<string, bool> isMatchingProperty = p => p.Equals(propertyToValidate, StringComparison.InvariantCultureIgnoreCase);

            // Raising PropertyChanged below can make a handler read the indexer again. That nested
            // call skips recomputing and filters the current m_AllBrokenRules instead, and the
            // finally clears the flag even if a rule throws.
            if (!IsValidating)
            {
                IsValidating = true;
                try
                {
                m_AllBrokenRules =
                    m_ValidationRules.SelectMany(x => x.Validate(this, propertyToValidate))
                                     .ToList();

                // Except also drops duplicates, so each dependent property is re-validated and
                // notified once per pass. The expansion goes only one level deep, because this
                // list is built before the loop runs.
                var dependentProperties = m_AllBrokenRules.SelectMany(x => x.PropertiesAffected).Except(new[] { propertyToValidate }).ToList();
                foreach (var propertyToReValidate in dependentProperties)
                {
                    foreach (var validationResult in m_ValidationRules.SelectMany(x => x.Validate(this, propertyToReValidate)).ToList())
                    {
                        // Results are added before the PropertyChanged for that property, so a
                        // nested read during the event already sees them.
                        m_AllBrokenRules.Add(validationResult);
                    }

                    RaisePropertyChanged(propertyToReValidate);
                }
                }
                finally
                {
                    IsValidating = false;
                }
            }

            var actualErrors = m_AllBrokenRules.Where(x => x.PropertiesValidated.Any(isMatchingProperty)).ToList();

            if (!actualErrors.Any())
            {
                return string.Empty;
            }
            else
            {
                return GetErrorMessage(actualErrors);
            }
        }

        /// <summary>
        /// Writes the severity number, a ¬ separator, the message and a ~ terminator for each rule.
        /// Severity 2 with message X followed by severity 1 with message Y gives "2¬X~1¬Y~".
        /// </summary>
        private string GetErrorMessage(IList<IBrokenRule> brokenRules)
        {
            var sb = new StringBuilder();
            foreach (var brokenRule in brokenRules)
            {
                sb.Append((int)brokenRule.Severity);
                sb.Append("¬");
                sb.Append(brokenRule.ErrorMessage);
                sb.Append("~");
            }
            return sb.ToString();
        }

        public event PropertyChangedEventHandler PropertyChanged;

        private IList<IValidatableRule> m_ValidationRules = new List<IValidatableRule>();
        private bool IsValidating;
        private IList<IBrokenRule> m_AllBrokenRules;
    }
}
