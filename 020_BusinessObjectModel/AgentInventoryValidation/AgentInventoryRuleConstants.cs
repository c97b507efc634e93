/*
 * Holds string rule names and a few shared values for the agent inventory validators; the
 * rule-name strings are what rules and failures report as RuleName, so code matching results by
 * name must use these values rather than the field names.
 */
namespace CYRETIX.Sequoia.BusinessObjectModel.AgentInventoryValidation
{
    internal class AgentInventoryRuleConstants
    {
        internal static readonly string AgentInventoryRuleShedIsMandatory = "AgentInventoryRuleShedIsMandatory";

        internal static readonly string AgentInventoryRuleMasterAirWaybillNumberIsMandatory =
            "AgentInventoryRuleMasterAirWaybillNumberIsMandatory";

        internal static readonly string AgentInventoryRuleOriginIsRequired = "AgentInventoryRuleOriginIsRequired";
        internal static readonly string AgentInventoryRuleNpxMustBeGreaterThanZero = "AgentInventoryRuleNpxMustBeGreaterThanZero";
        internal static readonly string AgentInventoryRuleGrossWeightIsRequired = "AgentInventoryRuleGrossWeightIsRequired";

        internal static readonly string AgentInventoryRuleGoodsDescriptionCannotBeBlank =
            "AgentInventoryRuleGoodsDescriptionCannotBeBlank";

        internal static readonly string AgentInventoryRuleHouseReferenceShouldBeUnique =
            "AgentInventoryRuleHouseReferenceShouldBeUnique";

        internal static readonly string AgentInventoryRuleHouseReferenceIsMandatory =
            "AgentInventoryRuleHouseReferenceIsMandatory";

        internal static readonly string AgentInventoryRuleFlightDateMustBeWithinFourDays =
            "AgentInventoryRuleFlightDateMustBeWithinFourDays";

        internal static readonly string AgentInventoryRuleNominatedAgentIsRequired =
            "AgentInventoryRuleNominatedAgentIsRequired";

        internal static readonly string ConsignmentTypeAll = "ALL";
        /// <summary>
        /// Passed as the argument name to the business-object guard in rule Execute methods such as
        /// the shed rule.
        /// </summary>
        internal static readonly string ObjectToValidateArgumentName = "objectToValidate";

        /// <summary>
        /// One value covering PreArrivalBasic, PreArrivalMaster and PreArrivalHouse together; a
        /// rule type is tested for membership with a bitwise AND against it.
        /// </summary>
        internal const AgentInventoryRuleType AllPreArrivalTypes = AgentInventoryRuleType.PreArrivalBasic | AgentInventoryRuleType.PreArrivalMaster | AgentInventoryRuleType.PreArrivalHouse;
        /// <summary>
        /// The stored value drops the "Rule" suffix the field name carries, so matching on RuleName
        /// needs "AgentInventoryIsNotAPreArrival".
        /// </summary>
        internal static readonly string AgentInventoryIsNotAPreArrivalRule = "AgentInventoryIsNotAPreArrival";
        internal static readonly string AgentInventoryHasExistingDeclarationRule = "AgentInventoryHasExistingDeclaration";
        /// <summary>
        /// Likewise, this value omits the "AgentInventory" prefix of the field name.
        /// </summary>
        internal static readonly string AgentInventoryPreArrivalConsolidationCannotDeleteSubordinateRule = "PreArrivalConsolidationCannotDeleteSubordinate";
    }
}
