/*
 * Runs the shipment finalisation rules and collects a failure entry for each rule that returns
 * false or throws. A single instance, built once through the static field, registers nine rules in
 * SetupRules; Validate then filters them by severity, checks each remaining rule against the
 * shipment's type flags, and records failures in registration order. Each call returns a fresh
 * list, but the rule list itself is shared by every caller through Rules.
 */
using System;
using System.Collections.Generic;
using CYRETIX.Sequoia.BusinessObjectModel.Properties;
using CYRETIX.Sequoia.BusinessObjectModel.Validation;
using CYRETIX.Sequoia.Common.Validation;
using CYRETIX.Sequoia.Common.Resources;

namespace CYRETIX.Sequoia.BusinessObjectModel.ShipmentFinalisationValidation
{
    public sealed class ShipmentFinalisationController
    {
        #region Singleton

        /// <summary>
        /// Static readonly initialisation runs the private constructor once per application domain,
        /// before Instance is first read.
        /// </summary>
        private static readonly ShipmentFinalisationController m_Instance = new ShipmentFinalisationController();

        public static ShipmentFinalisationController Instance
        {
            get { return m_Instance; }
        }

        #endregion Singleton

        private readonly List<RuleAndRuleType> m_ShipmentRules = new List<RuleAndRuleType>();

        /// <summary>
        /// Returns the live list, not a copy, so anything added or removed through it changes what
        /// every later Validate call runs.
        /// </summary>
        public List<RuleAndRuleType> Rules
        {
            get { return m_ShipmentRules; }
        }

        private ShipmentFinalisationController()
        {
            SetupRules();
        }

        private void SetupRules()
        {
            // Flags combine with |: rules registered with AirExport only are skipped for ocean
            // exports, so an ocean-export shipment reaches five of these nine rules.
            m_ShipmentRules.Add(new RuleAndRuleType(new MasterUcrIsMandatoryRule(), ShipmentFinalisationValidationRuleType.AirExport | ShipmentFinalisationValidationRuleType.OceanExport));
            m_ShipmentRules.Add(new RuleAndRuleType(new DestinationShedIsMandatoryRule(), ShipmentFinalisationValidationRuleType.AirExport));
            m_ShipmentRules.Add(new RuleAndRuleType(new DestinationShedIsValidRule(), ShipmentFinalisationValidationRuleType.AirExport));
            m_ShipmentRules.Add(new RuleAndRuleType(new DestinationShedMustNotBeSetWhenDestinationIsForeignRule(), ShipmentFinalisationValidationRuleType.AirExport));
            m_ShipmentRules.Add(new RuleAndRuleType(new AllJobHeaderFinalisationStatusMustBeDepOkRule(), ShipmentFinalisationValidationRuleType.AirExport));
            m_ShipmentRules.Add(new RuleAndRuleType(new TransportIdentityIsMandatoryRule(), ShipmentFinalisationValidationRuleType.AirExport | ShipmentFinalisationValidationRuleType.OceanExport));
            m_ShipmentRules.Add(new RuleAndRuleType(new TransportModeIsMandatoryRule(), ShipmentFinalisationValidationRuleType.AirExport | ShipmentFinalisationValidationRuleType.OceanExport));
            m_ShipmentRules.Add(new RuleAndRuleType(new TransportNationalityIsMandatoryRule(), ShipmentFinalisationValidationRuleType.AirExport | ShipmentFinalisationValidationRuleType.OceanExport));
            m_ShipmentRules.Add(new RuleAndRuleType(new DeliveryDateIsMandatoryRule(), ShipmentFinalisationValidationRuleType.AirExport | ShipmentFinalisationValidationRuleType.OceanExport));            
        }

        public List<IFailedValidationResult> Validate(Shipment shipment, FailedValidationType failedValidationType)
        {
            return DoValidation(shipment, failedValidationType);
        }

        private List<IFailedValidationResult> DoValidation(Shipment shipment, FailedValidationType failedValidationType)
        {
            // None means no severity filter: every registered rule is considered, subject only to
            // the shipment-type check.
            if (failedValidationType == FailedValidationType.None)
            {
                return DoValidation(shipment);
            }

            List<IFailedValidationResult> resultList = new List<IFailedValidationResult>();

            foreach (RuleAndRuleType ruleAndType in m_ShipmentRules)
            {
                // Compares the rule's integer RuleType with the requested severity for exact
                // equality, so a rule runs only when its severity is the one asked for.
                if (ruleAndType.ValidationRule.RuleType == (int)failedValidationType)
                {
                    // The prefix is empty on this path, so messages appear exactly as the rule
                    // words them.
                    ExecuteValidationRule(shipment, ruleAndType, resultList, string.Empty);
                }
            }

            return resultList;
        }
        
        private List<IFailedValidationResult> DoValidation(Shipment shipment)
        {
            List<IFailedValidationResult> resultList = new List<IFailedValidationResult>();

            foreach (RuleAndRuleType ruleAndType in m_ShipmentRules)
            {
                ExecuteValidationRule(shipment, ruleAndType, resultList, string.Empty);
            }

            return resultList;
        }

        private static void ExecuteValidationRule(Shipment shipment, RuleAndRuleType ruleAndType, List<IFailedValidationResult> resultList, string messagePrefix)
        {
            if (IsRuleApplicableToShipmentRecord(shipment, ruleAndType.ValidationRuleType))
            {
                ExecuteValidationRule(shipment, ruleAndType.ValidationRule, resultList, messagePrefix);
            }
        }

        private static bool IsRuleApplicableToShipmentRecord(Shipment shipment, ShipmentFinalisationValidationRuleType type)
        {
            var pm = shipment.PersistenceManager;

            // Example: type AirExport|OceanExport masked with AirExport gives AirExport, so an
            // air-export shipment qualifies; a rule registered as AirExport alone masked with
            // OceanExport gives zero and fails the second test.
            if (shipment.ShipmentType == ShipmentTypeDataRow.AirExport(pm) && (type & ShipmentFinalisationValidationRuleType.AirExport) == ShipmentFinalisationValidationRuleType.AirExport)
            {
                return true;
            }

            if (shipment.ShipmentType == ShipmentTypeDataRow.OceanExport(pm) && (type & ShipmentFinalisationValidationRuleType.OceanExport) == ShipmentFinalisationValidationRuleType.OceanExport)
            {
                return true;
            }

            // A shipment whose type is neither air nor ocean export matches no rule and yields an
            // empty result list.
            return false;
        }

        private static void ExecuteValidationRule(Shipment shipment, IValidationRule rule, List<IFailedValidationResult> resultList, string messagePrefix)
        {
            // Nullable so a thrown exception, which leaves it null, is not also reported as an
            // ordinary rule failure below.
            bool? ruleResult = null;
            try
            {
                ruleResult = rule.Execute(shipment);
            }
            catch (Exception)
            {
                // Any exception becomes one Error entry with the general validation message,
                // whatever the rule's own RuleType, and it is not rethrown, so the remaining rules
                // still run.
                resultList.Add(new FailedValidationResult()
                {
                    RuleName = rule.RuleName,
                    ErrorMessage = string.Format("{0}{1}", messagePrefix, BusinessObjectStringResources.GeneralValidationErrorMessage),
                    ErrorType = FailedValidationType.Error
                });
            }

            // Only an explicit false produces the rule's own message, with the severity cast back
            // from its integer RuleType.
            if (ruleResult.HasValue && !ruleResult.Value)
            {
                resultList.Add(new FailedValidationResult()
                {
                    RuleName = rule.RuleName,
                    ErrorMessage = string.Format("{0}{1}", messagePrefix, rule.InvalidMessage),
                    ErrorType = (FailedValidationType)rule.RuleType
                });
            }
        }    
    }
}
