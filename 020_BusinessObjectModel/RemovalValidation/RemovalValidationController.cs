/*
 * Runs the removal validation rules against a Removal and returns all their failures as one list.
 * A single shared instance builds the rule list once. Validate can narrow that list by the rules'
 * failure type, and each remaining rule runs only if its RemovalRuleType flags match the removal's
 * declaration type, IAR or TSR. Rules run in list order, and a rule that throws is recorded as a
 * general error instead of stopping the run.
 */
using System;
using System.Collections.Generic;
using CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary;
using CYRETIX.Sequoia.BusinessObjectModel.Validation;
using CYRETIX.Sequoia.Common.Resources;
using CYRETIX.Sequoia.Common.Validation;

namespace CYRETIX.Sequoia.BusinessObjectModel.RemovalValidation
{
    public sealed class RemovalValidationController
    {
        /// <summary>
        /// Created on the first read of Instance and reused afterwards, so the rule objects and
        /// their list are shared by every caller.
        /// </summary>
        private static RemovalValidationController m_Instance;

        public List<RemovalRuleAndRuleType> Rules { get; private set; }

        public static RemovalValidationController Instance
        {
            get { return m_Instance ?? (m_Instance = new RemovalValidationController()); }
        }
        
        //Private constructor as part of singleton pattern
        private RemovalValidationController()
        {
            SetupRules();
        }

        /// <summary>
        /// Flags set the scope: entries marked Tsr | Iar run for both declaration types, the rest
        /// for one only. The order here is the order in which failures appear in the results.
        /// </summary>
        private void SetupRules()
        {
            //create a new list as there are no existing items.
            Rules = new List<RemovalRuleAndRuleType>
                                {
                                    new RemovalRuleAndRuleType(new RemovalConsignmentIsThroughAirWaybillRule(), RemovalRuleType.Tsr | RemovalRuleType.Iar),
                                    new RemovalRuleAndRuleType(new RemovalLicenceRestrictionMustBePopulatedRule(), RemovalRuleType.Tsr | RemovalRuleType.Iar),
                                    new RemovalRuleAndRuleType(new RemovalCannotAlreadyBeDeclaredRule(), RemovalRuleType.Tsr | RemovalRuleType.Iar),
                                    new RemovalRuleAndRuleType(new RemovalOnwardCarrierPrefixMustBe3UpperAlphaNumericCharactersRule(), RemovalRuleType.Tsr | RemovalRuleType.Iar),
                                    new RemovalRuleAndRuleType(new RemovalOnwardAirwaybillNumberMustBeCorrectLengthRule(), RemovalRuleType.Tsr | RemovalRuleType.Iar),

                                    new RemovalRuleAndRuleType(new RemovalAirWaybillPrefixMustBePopulatedRule(), RemovalRuleType.Iar),
                                    new RemovalRuleAndRuleType(new RemovalOnwardCarrierMustNotBePopulatedRule(), RemovalRuleType.Iar),
                                    new RemovalRuleAndRuleType(new RemovalOnwardCarrierMandatoryRule(), RemovalRuleType.Iar),
                                    new RemovalRuleAndRuleType(new RemovalDestinationPortMustBePopulatedRule(), RemovalRuleType.Iar),
                                    new RemovalRuleAndRuleType(new RemovalDestinationShedMustBePopulatedRule(), RemovalRuleType.Iar),
                                    new RemovalRuleAndRuleType(new RemovalDestinationShedMustBeCompatibleWithDestinationLocationRule(), RemovalRuleType.Iar),
                                    new RemovalRuleAndRuleType(new RemovalDestinationPortMustBeValidForInterShedRemovalRule(), RemovalRuleType.Iar),
                                    new RemovalRuleAndRuleType(new RemovalDestinationPortMustNotBeSameAsReceiptPortRule(), RemovalRuleType.Iar),

                                    new RemovalRuleAndRuleType(new RemovalPortOfShipmentMustBePopulatedRule(), RemovalRuleType.Tsr),
                                    new RemovalRuleAndRuleType(new RemovalDestinationPortOrCountryMustBePopulatedRule(), RemovalRuleType.Tsr),
                                    new RemovalRuleAndRuleType(new RemovalOnwardAirwaybillDetailsAreMutallyInclusiveRule(), RemovalRuleType.Tsr),
                                    new RemovalRuleAndRuleType(new RemovalCurrencyAndValueMustBePopulatedRule(), RemovalRuleType.Tsr),
                                    new RemovalRuleAndRuleType(new RemovalDestinationPortMustBeForeignRule(), RemovalRuleType.Tsr),
                                    new RemovalRuleAndRuleType(new RemovalDestinationCountryMustBeForeignRule(), RemovalRuleType.Tsr),
                                    new RemovalRuleAndRuleType(new RemovalPortOfShipmentMustBeDomesticRule(), RemovalRuleType.Tsr)
                                };
        }

        public List<IFailedValidationResult> Validate(Removal removal, FailedValidationType failedValidationType)
        {
            return DoValidation(removal, failedValidationType);
        }

        private List<IFailedValidationResult> DoValidation(Removal removal, FailedValidationType failedValidationType)
        {
            // None means no failure-type filter, so every rule is considered.
            if (failedValidationType == FailedValidationType.None)
                return DoValidation(removal);

            var resultList = new List<IFailedValidationResult>();
            
            foreach (var rule in Rules)
            {
                // Filters on exact equality of the rule's integer RuleType, so asking for Error
                // skips rules of any other type.
                if (rule.ValidationRule.RuleType == (int)failedValidationType)
                    ExecuteValidationRule(removal, rule, resultList);
            }
            
            return resultList;
        }

        private List<IFailedValidationResult> DoValidation(Removal removal)
        {
            var resultList = new List<IFailedValidationResult>();

            foreach (var rule in Rules)
            {
                ExecuteValidationRule(removal, rule, resultList);
            }

            return resultList;
        }

        private static void ExecuteValidationRule(Removal removal, RemovalRuleAndRuleType ruleAndType, List<IFailedValidationResult> resultList)
        {
            // The declaration-type filter applies on both paths; any failure-type filtering has
            // already happened in the caller.
            if (IsRuleApplicableToRemovalRecord(removal, ruleAndType.ValidationRuleType))
                ExecuteValidationRule(removal, ruleAndType.ValidationRule, resultList);
        }
        
        private static bool IsRuleApplicableToRemovalRecord(Removal removal, RemovalRuleType type)
        {
            var pm = removal.PersistenceManager;

            // Example: a rule flagged Tsr | Iar passes this test for an IAR declaration. A rule
            // flagged only Tsr fails it and is then checked against TSR. A declaration of any
            // other type runs no rules.
            if (removal.Declaration.DeclarationType == DeclarationTypeDataRow.IAR(pm)
                && (type & RemovalRuleType.Iar) == RemovalRuleType.Iar)
                return true;

            if (removal.Declaration.DeclarationType == DeclarationTypeDataRow.TSR(pm)
                && (type & RemovalRuleType.Tsr) == RemovalRuleType.Tsr)
                return true;

            return false;
        }

        private static void ExecuteValidationRule(Removal removal, IValidationRule rule, List<IFailedValidationResult> resultList)
        {
            // Starts as null, so a rule that throws leaves no value and gets only the general
            // error entry, not a second entry from the check below.
            bool? result = null;

            try
            {
                result = rule.Execute(removal);
            }
            catch (Exception)
            {
                // The exception itself is discarded; this entry always carries the general message
                // and the Error type, whatever the rule's own type.
                resultList.Add(new FailedValidationResult
                {
                    RuleName = rule.RuleName,
                    ErrorMessage = BusinessObjectStringResources.GeneralValidationErrorMessage,
                    ErrorType = FailedValidationType.Error
                });
            }

            if (result.HasValue && !result.Value)
            {
                // A false result records the rule's own message, with ErrorType cast back from the
                // rule's integer RuleType.
                resultList.Add(new FailedValidationResult
                {
                    RuleName = rule.RuleName,
                    ErrorMessage = rule.InvalidMessage,
                    ErrorType = (FailedValidationType)rule.RuleType
                });
            }
        }
    }
}
