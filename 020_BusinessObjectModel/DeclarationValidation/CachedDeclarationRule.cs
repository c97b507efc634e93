/*
 * Holds one declaration rule with the data needed to select and report it: the rule object, its
 * Type, the contexts it belongs to, its process type and its failure type.
 */
using System;
using CYRETIX.Sequoia.Common.Validation;

namespace CYRETIX.Sequoia.BusinessObjectModel.DeclarationValidation
{
    internal class CachedDeclarationRule
    {
        public string[] Contexts { get; private set; }
        public ValidationProcessType ProcessType { get; private set; }
        public FailedValidationType FailedValidationType { get; private set; }
        public Type RuleType { get; private set; }
        public object Rule { get; private set; }

        /// <summary>
        /// Stores the given contexts array itself, not a copy, so later changes to that array show
        /// through Contexts.
        /// </summary>
        public CachedDeclarationRule(
            string[] contexts,
            ValidationProcessType processType,
            FailedValidationType validationType,
            object rule,
            Type ruleType)
        {
            Rule = rule;
            RuleType = ruleType;
            Contexts = contexts;
            ProcessType = processType;
            FailedValidationType = validationType;
        }
    }
}
