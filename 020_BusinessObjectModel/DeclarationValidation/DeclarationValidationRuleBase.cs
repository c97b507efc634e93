/*
 * Provides the base for rules that each validate one kind of business object, and a lookup that
 * picks which rules apply to a declaration. A caller passes the object and a shared state bag to
 * the public Execute. It stores the bag in State and hands the object to the subclass's protected
 * Execute, which returns pass or fail and may set InvalidMessage. MakeFailedValidationResult then
 * copies that message, RuleType and RuleName into a result, so it belongs after a failing Execute.
 * DeclarationValidationRuleCache takes the rules from StaticRuleCache and filters them by
 * declaration type code, process type and, optionally, failure type.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CYRETIX.Common;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common;
using CYRETIX.Sequoia.Common.Validation;

namespace CYRETIX.Sequoia.BusinessObjectModel.DeclarationValidation
{
    /// <summary>
    ///   A base class declaration rule conformed to the IDeclarationValidationRule interface.
    /// </summary>
    /// <typeparam name = "TBusinessObject">The type of business object the rule will validate.</typeparam>
    public abstract class DeclarationValidationRuleBase<TBusinessObject> : IDeclarationValidationRule<TBusinessObject> where TBusinessObject : CYRETIXBusinessObject
    {
        public abstract string[] ValidationContext { get; }
        public abstract FailedValidationType RuleType { get; }
        public abstract string RuleName { get; }
        /// <summary>
        /// Only derived rules set this, and it is never cleared, so it keeps whatever text the last
        /// Execute call left on this instance.
        /// </summary>
        public string InvalidMessage { get; protected set; }

        /// <summary>
        /// Defaults to Normal; the cache lookup compares this for exact equality, so a rule that
        /// overrides it is returned only when that other process type is asked for.
        /// </summary>
        public virtual ValidationProcessType ProcessType
        {
            get { return ValidationProcessType.Normal; }
        }

        /// <summary>
        /// Replaced on every public Execute call; rule instances come from a shared cache, so this
        /// holds the bag of the most recent call.
        /// </summary>
        protected IValidationStateBag State { get; private set; }

        public bool Execute(TBusinessObject objectToValidate, IValidationStateBag state)
        {
            // The argument is checked before State is overwritten, so a rejected call leaves the
            // previous bag in place.
            Guard.Check.ArgumentIsValidBusinessObject(objectToValidate, "objectToValidate");
            State = state;
            return Execute(objectToValidate);
        }

        public IFailedValidationResult MakeFailedValidationResult()
        {
            return new FailedValidationResult
                       {
                           ErrorMessage = InvalidMessage,
                           ErrorType = RuleType,
                           RuleName = RuleName
                       };
        }

        protected abstract bool Execute(TBusinessObject objectToValidate);

    }

    public class DeclarationValidationRuleCache : IDeclarationValidationRuleCache
    {
        #region IDeclarationValidationRuleCache Members

        /// <summary>
        ///   Gets all <see cref = "IDeclarationValidationRule" /> whose validation context includes the provided declarationtype.
        /// </summary>
        /// <param name = "type"><see cref = "DeclarationType" /> to filter with.</param>
        /// <returns>All <see cref = "IDeclarationValidationRule" /> whose validation context includes the provided declarationtype.</returns>
        public IEnumerable<IDeclarationValidationRule<TBusinessObjectType>> GetValidationRules<TBusinessObjectType>(Declaration declarationToValidate, ValidationProcessType processType, FailedValidationType validationType)
            where TBusinessObjectType : CYRETIXBusinessObject
        {
            var declarationtype = declarationToValidate.DeclarationType;
            var rules = StaticRuleCache.Instance.GetRules<TBusinessObjectType>();

            // FailedValidationType.None means no filter on failure type; for example, asking for
            // Error returns only rules whose RuleType is Error. Both branches return lazy queries
            // that run when enumerated.
            if (validationType != FailedValidationType.None)
                return rules.Where(rule => rule.ValidationContext.Contains(declarationtype.Code) 
                                           && rule.ProcessType == processType 
                                           && rule.RuleType == validationType);

            return rules.Where(rule => rule.ValidationContext.Contains(declarationtype.Code) 
                && rule.ProcessType == processType);
        }
        #endregion
    }
}
