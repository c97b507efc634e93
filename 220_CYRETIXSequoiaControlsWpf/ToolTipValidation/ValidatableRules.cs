// Written for the build: the field rules of the WPF tooltip validation that the export air waybill models (010's ModelObject,
// IDataErrorInfo) run and its UiValidationRules derive from. A rule names the properties it validates; ModelObject asks every
// rule for the property being validated and shows the broken rules of that property as "severity¬message~" in its tooltip.
using System;
using System.Collections.Generic;
using System.Linq;

namespace CYRETIX.Sequoia.Controls.Wpf.ToolTipValidation
{
    public enum ValidationSeverity
    {
        Error,
        Warning
    }

    public interface IBrokenRule
    {
        string ErrorMessage { get; }
        ValidationSeverity Severity { get; }
        IList<string> PropertiesValidated { get; }
        IList<string> PropertiesAffected { get; }
    }

    public interface IValidatableRule
    {
        IList<string> PropertiesValidated { get; }

        IEnumerable<IBrokenRule> Validate(object objectToValidate, string propertyName);
    }

    public class BrokenRule : IBrokenRule
    {
        public BrokenRule(string errorMessage, ValidationSeverity severity, IList<string> propertiesValidated, IList<string> propertiesAffected)
        {
            ErrorMessage = errorMessage;
            Severity = severity;
            PropertiesValidated = propertiesValidated;
            PropertiesAffected = propertiesAffected;
        }

        public string ErrorMessage { get; private set; }
        public ValidationSeverity Severity { get; private set; }
        public IList<string> PropertiesValidated { get; private set; }
        public IList<string> PropertiesAffected { get; private set; }
    }

    public abstract class ValidatableRuleBase<T> : IValidatableRule
    {
        protected ValidatableRuleBase(params string[] propertiesValidated)
        {
            PropertiesValidated = propertiesValidated.ToList();
            PropertiesAffected = new List<string>();
        }

        public IList<string> PropertiesValidated { get; private set; }

        public IList<string> PropertiesAffected { get; private set; }

        public IEnumerable<IBrokenRule> Validate(object objectToValidate, string propertyName)
        {
            if (!PropertiesValidated.Any(x => string.Equals(x, propertyName, StringComparison.InvariantCultureIgnoreCase)))
            {
                return Enumerable.Empty<IBrokenRule>();
            }

            if (objectToValidate != null && !(objectToValidate is T))
            {
                return Enumerable.Empty<IBrokenRule>();
            }

            return DoValidation((T)objectToValidate).ToList();
        }

        public abstract IEnumerable<IBrokenRule> DoValidation(T objectToValidate);

        protected IBrokenRule MakeResult(string errorMessage, ValidationSeverity severity = ValidationSeverity.Error)
        {
            return new BrokenRule(errorMessage, severity, PropertiesValidated, PropertiesAffected);
        }
    }
}
