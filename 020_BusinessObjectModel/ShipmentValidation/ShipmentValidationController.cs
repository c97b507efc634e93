/*
 * Holds one shared list of shipment rules, each paired with a flag mask of the shipment types it
 * applies to, and runs them against a shipment. Validate either runs every applicable rule or, for
 * a given failure type, only the rules whose RuleType matches. Each rule runs only if the
 * shipment's type has its flag set in the rule's mask. A rule that returns false adds a result
 * with its own message and type, and a rule that throws adds one Exception-type result with a
 * general message. The list is built once, when the singleton is created.
 */
using System;
using System.Collections.Generic;
using CYRETIX.Sequoia.Common.Resources;
using CYRETIX.Sequoia.BusinessObjectModel.Validation;
using CYRETIX.Sequoia.Common.Validation;

namespace CYRETIX.Sequoia.BusinessObjectModel.ShipmentValidation
{
    /// <summary>
    /// Validate Shipments
    /// </summary>
    public sealed class ShipmentValidationController
    {
        /// <summary>
        /// Created during static initialisation, so SetupRules has run before any caller can reach
        /// Instance.
        /// </summary>
        private static readonly ShipmentValidationController m_Instance = new ShipmentValidationController();
        private readonly List<RuleAndRuleType> m_ShipmentRules = new List<RuleAndRuleType>();
        public static ShipmentValidationController Instance
        {
            get { return m_Instance; }
        }

        /// <summary>
        /// Returns the live list itself, so rules added or removed through it change what every
        /// later Validate call runs.
        /// </summary>
        public List<RuleAndRuleType> Rules
        {
            get
            {
                return m_ShipmentRules;
            }
        }

        #region Constructors
        /// <summary>
        /// Singleton
        /// </summary>
        private ShipmentValidationController()
        {
            SetupRules();
        }
        #endregion

        #region Setup
        /// <summary>
        /// setup the rules
        /// </summary>
        private void SetupRules()
        {
            // This order is the order in which rules execute and results appear. Each mask lists
            // the shipment types the rule runs for, combined with bitwise OR.
            m_ShipmentRules.Add(new RuleAndRuleType(new ShipmentCategoryIsMandatoryRule(), ShipmentValidationRuleType.AirExport | ShipmentValidationRuleType.OceanImport | ShipmentValidationRuleType.OceanExport));
            m_ShipmentRules.Add(new RuleAndRuleType(new JobCtStatusProhibtsShipmentAssociationRule(), ShipmentValidationRuleType.RoadImport));
            m_ShipmentRules.Add(new RuleAndRuleType(new ShipmentCategoryCompatibleForAirShipmentRule(), ShipmentValidationRuleType.AirExport));
            m_ShipmentRules.Add(new RuleAndRuleType(new ShipmentCategoryCompatibleForOceanShipmentRule(), ShipmentValidationRuleType.OceanImport | ShipmentValidationRuleType.OceanExport));
            m_ShipmentRules.Add(new RuleAndRuleType(new ShipmentAndConsolidationEcStatusCompatibleRule(), ShipmentValidationRuleType.RoadImport));
            m_ShipmentRules.Add(new RuleAndRuleType(new MasterUcrValidFormatRule(), ShipmentValidationRuleType.RoadImport));	
            m_ShipmentRules.Add(new RuleAndRuleType(new ShipmentOriginIsMandatoryRule(),ShipmentValidationRuleType.AirExport | ShipmentValidationRuleType.OceanImport | ShipmentValidationRuleType.OceanExport));
            m_ShipmentRules.Add(new RuleAndRuleType(new ShipmentDestinationIsMandatoryRule(),ShipmentValidationRuleType.AirExport | ShipmentValidationRuleType.OceanImport | ShipmentValidationRuleType.OceanExport));
            m_ShipmentRules.Add(new RuleAndRuleType(new ShipmentContainerNumberIsMandatoryRuleName(), ShipmentValidationRuleType.RoadExport));

        }
        #endregion

        #region Validate
        /// <summary>
        /// Validate a shipment.
        /// </summary>
        /// <param name="shipment"></param>
        /// <param name="failedValidationType"></param>
        /// <returns></returns>
        public List<IFailedValidationResult> Validate(Shipment shipment, FailedValidationType failedValidationType)
        {
            return DoValidation(shipment, failedValidationType);
        }

        private List<IFailedValidationResult> DoValidation(Shipment shipment, FailedValidationType failedValidationType)
        {
            // None means no filter: every registered rule is considered, subject only to the
            // shipment-type check.
            if (failedValidationType == FailedValidationType.None)
            {
                return DoValidation(shipment);
            }

            var results = new List<IFailedValidationResult>();
            foreach (RuleAndRuleType ruleToValidate in m_ShipmentRules)
            {
                // Compares the rule's own RuleType with the requested type; for Error, only rules
                // whose RuleType reports Error are run.
                if (ruleToValidate.ValidationRule.RuleType == (int)failedValidationType)
                {
                    // Every shown caller passes an empty prefix, so messages are the rule's text
                    // unchanged.
                    ExecuteValidationRule(shipment, ruleToValidate, results, string.Empty);
                }
            }
            return results;
        }

        private List<IFailedValidationResult> DoValidation(Shipment shipment)
        {
            var results = new List<IFailedValidationResult>();
            foreach (RuleAndRuleType ruleToValidate in m_ShipmentRules)
            {
                ExecuteValidationRule(shipment, ruleToValidate, results, string.Empty);

            }
            return results;
        }

        private static void ExecuteValidationRule(Shipment shipment, RuleAndRuleType ruleAndType, List<IFailedValidationResult> resultList, string messagePrefix)
        {
            if (IsRuleApplicableToShipmentRecord(shipment, ruleAndType.ValidationRuleType))
            {
                // The argument is an IValidationRule, so this call resolves to the overload below
                // that actually executes the rule.
                ExecuteValidationRule(shipment, ruleAndType.ValidationRule, resultList, messagePrefix);
            }
        }

        private static bool IsRuleApplicableToShipmentRecord(Shipment shipment, ShipmentValidationRuleType type)
        {
            // Each shipment type is tested against its own flag, and a rule matches when the
            // shipment's type row has its flag set in the mask. Example: a mask of AirExport |
            // OceanExport on an ocean export shipment fails the air check and passes the ocean
            // export check.
            var pm = shipment.PersistenceManager;

            if ((shipment.ShipmentType == ShipmentTypeDataRow.AirExport(pm))
                && ((type & ShipmentValidationRuleType.AirExport) == ShipmentValidationRuleType.AirExport))
            {
                return true;
            }

            if ((shipment.ShipmentType == ShipmentTypeDataRow.OceanImport(pm))
                && ((type & ShipmentValidationRuleType.OceanImport) == ShipmentValidationRuleType.OceanImport))
            {
                return true;
            }

            if ((shipment.ShipmentType == ShipmentTypeDataRow.OceanExport(pm))
                && ((type & ShipmentValidationRuleType.OceanExport) == ShipmentValidationRuleType.OceanExport))
            {
                return true;
            }

            if ((shipment.ShipmentType == ShipmentTypeDataRow.RoadImport(pm))
                && ((type & ShipmentValidationRuleType.RoadImport) == ShipmentValidationRuleType.RoadImport))
            {
                return true;
            }

            if ((shipment.ShipmentType == ShipmentTypeDataRow.RoadExport(pm)) &&
                ((type & ShipmentValidationRuleType.RoadExport) == ShipmentValidationRuleType.RoadExport))
            {
                return true;
            }

            // Any shipment type other than these five matches no rule, so no rule runs for it.
            return false;
        }

        private static void ExecuteValidationRule(Shipment shipment, IValidationRule rule, List<IFailedValidationResult> resultList, string messagePrefix)
        {
            // Stays null when Execute throws, so the check below adds nothing more and only the
            // Exception entry is recorded.
            bool? result = null;
            try
            {
                result = rule.Execute(shipment);
            }
            catch (Exception)
            {
                resultList.Add(new FailedValidationResult
                {
                    RuleName = rule.RuleName,
                    ErrorMessage =  string.Format("{0}{1}",messagePrefix,BusinessObjectStringResources.GeneralValidationErrorMessage),
                    ErrorType = FailedValidationType.Exception
                });
            }
            
            // A true result adds nothing. A false result adds one entry typed by the rule's
            // RuleType, cast back to FailedValidationType.
            if (result.HasValue && !result.Value)
            {
                resultList.Add(new FailedValidationResult
                {
                    RuleName = rule.RuleName,
                    ErrorMessage =  string.Format("{0}{1}", messagePrefix,rule.InvalidMessage),
                    ErrorType = (FailedValidationType)rule.RuleType
                });
            }
        }
        #endregion
    }

    /// <summary>
    /// Pairs a rule with its shipment-type mask; the private setters keep both fixed after
    /// construction.
    /// </summary>
    public class RuleAndRuleType
    {
        public IValidationRule ValidationRule { get; private set; }
        public ShipmentValidationRuleType ValidationRuleType { get; private set; }
        public RuleAndRuleType(IValidationRule validationRule, ShipmentValidationRuleType validationRuleType)
        {
            ValidationRule = validationRule;
            ValidationRuleType = validationRuleType;
        }
    }
}
