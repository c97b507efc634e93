/*
 * Runs the cached validation rules of a context against an object and returns only the failures.
 * PerformValidation uses every rule for the context, and PerformValidationForValidationType uses
 * only those of one rule type. Both hand off to ValidateObject, which expands each rule's property
 * path into target objects and calls ValidateRule on each. Results are lazy LINQ sequences, so
 * rules run only when the caller enumerates them. Exceptions raised while evaluating a path or
 * executing a rule become Exception-type results.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CYRETIX.Sequoia.Common;
using CYRETIX.Sequoia.Common.Validation;
using CYRETIX.Sequoia.Common.Resources;

namespace CYRETIX.Sequoia.BusinessObjectModel.Validation
{
    public class ValidationController
    {
        public static IEnumerable<IFailedValidationResult> PerformValidation(object objectToValidate, string validationContext)
        {
            IEnumerable<IValidationRule> rules = ValidationRulesCacheService.RetrieveCache().GetRules(validationContext);
            return ValidateObject(objectToValidate, rules);
        }

        public static IEnumerable<IFailedValidationResult> PerformValidationForValidationType(object objectToValidate, string validationContext, FailedValidationType validationType)
        {
            // Alert, Error and Exception map to their own integer values. Any other
            // FailedValidationType, including None, selects rules whose RuleType equals the
            // integer value of None.
            int ruleType = default(int);
            switch (validationType)
            {
                case FailedValidationType.Alert:
                    ruleType = (int)FailedValidationType.Alert;
                    break;
                case FailedValidationType.Error:
                    ruleType = (int)FailedValidationType.Error;
                    break;
                case FailedValidationType.Exception:
                    ruleType = (int)FailedValidationType.Exception;
                    break;
                default:
                    ruleType = (int)FailedValidationType.None;
                    break;
            }
            
            IEnumerable<IValidationRule> rulesToExecute = from r in ValidationRulesCacheService.RetrieveCache().GetRules(validationContext)
                           where r.RuleType == ruleType
                           select r;
            return ValidateObject(objectToValidate, rulesToExecute);
        }

        private static IEnumerable<IFailedValidationResult> ValidateObject(object objectToValidate, IEnumerable<IValidationRule> rulesToExecute)
        {
            // Flattens the per-rule result sequences, so a rule that passes for every target
            // contributes nothing.
            return from rule in rulesToExecute
                   from result in ExecuteRule(rule, objectToValidate)
                   select result;
        }

        private static IEnumerable<IFailedValidationResult> ExecuteRule(IValidationRule rule, object objectToValidate)
        {
            try
            {
                // The path must evaluate to an object array with one element per target; for
                // example, three elements mean the same rule is checked three times. A failed
                // evaluation or a failed cast is caught below.
                var results = (object[])PropertyPathEvaluator.EvaluatePath(objectToValidate, rule.RulePropertyPath);
                // Targets that pass yield null from ValidateRule and are dropped. This Select runs
                // lazily, after the try block has already returned.
                return (from o in results select ValidateRule(rule, o)).Where(d => d != null);
            }
            catch (Exception e)
            {
                // A path or cast failure becomes a single Exception-type result that names the
                // rule and carries the exception message.
                return new[] { new FailedValidationResult
                {
                    ErrorMessage = string.Format(ClientResources.ValidationRuleThrowAnException, rule.RuleName, e.Message),
                    ErrorType = FailedValidationType.Exception,
                    RuleName = rule.RuleName
                }};
            }
        }

        private static IFailedValidationResult ValidateRule(IValidationRule rule, object objectToValidate)
        {
            string error = string.Empty;
            try
            {
                if (!rule.Execute(objectToValidate))
                {
                    // For targets implementing IValidationEntityPath, InvalidMessage is a format
                    // string whose {0} receives the entity path; other targets get the message
                    // unchanged.
                    error = objectToValidate is IValidationEntityPath
                            ? string.Format(rule.InvalidMessage, ((IValidationEntityPath)objectToValidate).GetEntityPath())
                            : rule.InvalidMessage;
                    // The rule's integer RuleType is cast back to FailedValidationType to classify
                    // the failure.
                    return new FailedValidationResult
                               {
                                   ErrorMessage = error,
                                   ErrorType = (FailedValidationType)rule.RuleType,
                                   RuleName = rule.RuleName
                               };
                }
            }
            catch (Exception e)
            {
                // Exceptions from Execute, or from formatting the message, become an
                // Exception-type result, so the remaining targets and rules still run.
                return new FailedValidationResult
                {
                    ErrorMessage =
                        string.Format(ClientResources.ValidationRuleThrowAnException, rule.RuleName, e.Message),
                    ErrorType = FailedValidationType.Exception,
                    RuleName = rule.RuleName
                };
            }
            // Null means the target passed.
            return null;
        }
    }
}
