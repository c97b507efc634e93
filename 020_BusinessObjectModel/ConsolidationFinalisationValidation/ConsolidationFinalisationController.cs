/*
 * Holds one shared, preconfigured list of consolidation finalisation rules and runs them against a
 * consolidation, adding a failure entry for each rule that returns false or throws. The static
 * constructor builds the single instance, and its constructor fills the list once in SetupRules.
 * Validate then filters rules twice, first by the requested failure type and then by the
 * consolidation's export type, and runs the remaining rules in list order. Each call returns a new
 * result list, and failures appear in the order the rules were registered.
 */
using System;
using System.Collections.Generic;
using CYRETIX.Sequoia.BusinessObjectModel.Validation;
using CYRETIX.Sequoia.Common.Resources;
using CYRETIX.Sequoia.Common.Validation;

namespace CYRETIX.Sequoia.BusinessObjectModel.ConsolidationFinalisationValidation
{
    public sealed class ConsolidationFinalisationController
    {
        /// <summary>
        /// Created once by the static constructor and returned by Instance to every caller.
        /// </summary>
        private static readonly ConsolidationFinalisationController m_Instance;
        /// <summary>
        /// Pairs each rule with the export kinds it applies to; only SetupRules fills it, and it is
        /// never cleared.
        /// </summary>
        private readonly List<RuleAndRuleType> m_ConsolidationRules = new List<RuleAndRuleType>();


        static ConsolidationFinalisationController()
        {
            m_Instance = new ConsolidationFinalisationController();
        }

        private ConsolidationFinalisationController()
        {
            SetupRules();
        }

        public static ConsolidationFinalisationController Instance
        {
            get
            {
                return m_Instance;
            }
        }

        /// <summary>
        /// Returns the live list rather than a copy, so anything added or removed through it
        /// changes what later Validate calls run.
        /// </summary>
        public List<RuleAndRuleType> Rules
        {
            get
            {
                return m_ConsolidationRules;
            }
        }

        /// <summary>
        /// Each entry's second argument is a flag combination; a rule runs for a consolidation when
        /// the consolidation's type matches any one flag set here. Registration order becomes the
        /// order of entries in the result list.
        /// </summary>
        private void SetupRules()
        {
            m_ConsolidationRules.Add(new RuleAndRuleType(new MasterUcrIsMandatoryRule(),
                                                         ConsolidationFinalisationValidationRuleType.AirExport |
                                                         ConsolidationFinalisationValidationRuleType.OceanExport |
                                                         ConsolidationFinalisationValidationRuleType.RoadExport));

            m_ConsolidationRules.Add(new RuleAndRuleType(new DestinationShedIsMandatoryRule(),
                                                         ConsolidationFinalisationValidationRuleType.AirExport));
            m_ConsolidationRules.Add(new RuleAndRuleType(new DestinationShedIsValidRule(),
                                                         ConsolidationFinalisationValidationRuleType.AirExport));
            m_ConsolidationRules.Add(new RuleAndRuleType(new DestinationShedMustNotBeSetWhenDestinationIsForeignRule(),
                                                         ConsolidationFinalisationValidationRuleType.AirExport));

            // Registered for air export only, so ocean and road export consolidations never reach
            // the job header status check.
            m_ConsolidationRules.Add(new RuleAndRuleType(new AllJobHeaderFinalisationStatusMustBeDepOkRule(),
                                                         ConsolidationFinalisationValidationRuleType.AirExport));

            m_ConsolidationRules.Add(new RuleAndRuleType(new TransportIdentityIsMandatoryRule(),
                                                         ConsolidationFinalisationValidationRuleType.AirExport |
                                                         ConsolidationFinalisationValidationRuleType.OceanExport |
                                                         ConsolidationFinalisationValidationRuleType.RoadExport));
            m_ConsolidationRules.Add(new RuleAndRuleType(new TransportModeIsMandatoryRule(),
                                                         ConsolidationFinalisationValidationRuleType.AirExport |
                                                         ConsolidationFinalisationValidationRuleType.OceanExport |
                                                         ConsolidationFinalisationValidationRuleType.RoadExport));
            m_ConsolidationRules.Add(new RuleAndRuleType(new TransportNationalityIsMandatoryRule(),
                                                         ConsolidationFinalisationValidationRuleType.AirExport |
                                                         ConsolidationFinalisationValidationRuleType.OceanExport |
                                                         ConsolidationFinalisationValidationRuleType.RoadExport));
            m_ConsolidationRules.Add(new RuleAndRuleType(new DeliveryDateIsMandatoryRule(),
                                                         ConsolidationFinalisationValidationRuleType.AirExport |
                                                         ConsolidationFinalisationValidationRuleType.OceanExport |
                                                         ConsolidationFinalisationValidationRuleType.RoadExport));
        }

        public List<IFailedValidationResult> Validate(Consolidation consolidation,
                                                      FailedValidationType failedValidationType)
        {
            return DoValidation(consolidation, failedValidationType);
        }


        private List<IFailedValidationResult> DoValidation(Consolidation consolidation,
                                                           FailedValidationType failedValidationType)
        {
            // Error is handled as "run everything": the overload without a type runs every rule
            // whatever its RuleType. Any other value keeps only rules whose RuleType integer
            // equals the enum's integer value, so rules are selected by exact match, not by any
            // ordering of severity.
            if (failedValidationType == FailedValidationType.Error)
            {
                return DoValidation(consolidation);
            }

            var resultList = new List<IFailedValidationResult>();
            foreach (RuleAndRuleType ruleAndRuleType in m_ConsolidationRules)
            {
                if (ruleAndRuleType.ValidationRule.RuleType == (int) failedValidationType)
                {
                    ExecuteValidationRule(consolidation, ruleAndRuleType, resultList, string.Empty);
                }
            }
            return resultList;
        }

        /// <summary>
        /// Runs every registered rule, so only the export-type test in ExecuteValidationRule can
        /// exclude one.
        /// </summary>
        private List<IFailedValidationResult> DoValidation(Consolidation consolidation)
        {
            var resultList = new List<IFailedValidationResult>();
            foreach (RuleAndRuleType ruleAndRuleType in m_ConsolidationRules)
            {
                ExecuteValidationRule(consolidation, ruleAndRuleType, resultList, string.Empty);
            }
            return resultList;
        }

        /// <summary>
        /// Both callers here pass an empty messagePrefix, so messages are produced without a
        /// prefix.
        /// </summary>
        private static void ExecuteValidationRule(Consolidation consolidation, RuleAndRuleType ruleAndType,
                                                  List<IFailedValidationResult> resultList,
                                                  string messagePrefix)
        {
            if (IsRuleApplicableToConslidationRecord(consolidation, ruleAndType.ValidationRuleType))
            {
                ExecuteValidationRule(consolidation, ruleAndType.ValidationRule, resultList, messagePrefix);
            }
        }

        /// <summary>
        /// Compares the consolidation's type with the three export types in turn and tests the
        /// matching flag with a bitwise AND. Example: a rule registered for AirExport |
        /// OceanExport, run on an ocean export consolidation, fails the first test; then (type
        /// &amp; OceanExport) == OceanExport holds and the method returns true. A consolidation of
        /// any other type returns false, so no rule runs for it.
        /// </summary>
        private static bool IsRuleApplicableToConslidationRecord(Consolidation consolidation,
                                                                 ConsolidationFinalisationValidationRuleType type)
        {

            var persistenceManager = consolidation.PersistenceManager;

            if (consolidation.ConsolidationType == ConsolidationTypeDataRow.AirExport(persistenceManager) &&
                (type & ConsolidationFinalisationValidationRuleType.AirExport) ==
                ConsolidationFinalisationValidationRuleType.AirExport)
            {
                return true;
            }

            if (consolidation.ConsolidationType == ConsolidationTypeDataRow.OceanExport(persistenceManager) &&
                (type & ConsolidationFinalisationValidationRuleType.OceanExport) ==
                ConsolidationFinalisationValidationRuleType.OceanExport)
            {
                return true;
            }

            if (consolidation.ConsolidationType == ConsolidationTypeDataRow.RoadExport(persistenceManager) &&
                (type & ConsolidationFinalisationValidationRuleType.RoadExport) ==
                ConsolidationFinalisationValidationRuleType.RoadExport)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// A thrown exception becomes an Alert entry with the general error message and leaves
        /// result null, so the false check below adds nothing more; each rule therefore adds at
        /// most one entry per run. A false result becomes an entry with the rule's own message, and
        /// its ErrorType is the rule's RuleType cast to FailedValidationType.
        /// </summary>
        private static void ExecuteValidationRule(Consolidation consolidation, IValidationRule rule,
                                                  List<IFailedValidationResult> resultList,
                                                  string messagePrefix)
        {
            bool? result = null;
            try
            {
                result = rule.Execute(consolidation);
            }
            catch (Exception)
            {
                resultList.Add(new FailedValidationResult
                    {
                        RuleName = rule.RuleName,
                        ErrorMessage = string.Format("{0}{1}", messagePrefix,
                                                     BusinessObjectStringResources.GeneralValidationErrorMessage),
                        ErrorType = FailedValidationType.Alert
                    });
            }

            if (result != null && result == false)
            {
                resultList.Add(new FailedValidationResult
                    {
                        RuleName = rule.RuleName,
                        ErrorMessage = string.Format("{0}{1}", messagePrefix, rule.InvalidMessage),
                        ErrorType = (FailedValidationType) rule.RuleType
                    });
            }
        }
    }
}
