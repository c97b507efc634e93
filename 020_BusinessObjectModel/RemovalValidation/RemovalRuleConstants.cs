/*
 * Holds the string names that identify removal validation rules, plus the argument name passed to
 * guard checks. Each rule's RuleName property returns one of these values, and the controller
 * copies that value into every failure it records for the rule. These strings are therefore what
 * callers see in validation results, and the argument name matches the Execute parameter the
 * guards report on.
 */
namespace CYRETIX.Sequoia.BusinessObjectModel.RemovalValidation
{
    internal class RemovalRuleConstants
    {
        // Validation Rules

        internal static readonly string ObjectToValidateArgumentName = "objectToValidate";
        /// <summary>
        /// Each value equals its field name; renaming a field without changing its string leaves
        /// the reported name unchanged.
        /// </summary>
        internal static readonly string ConsignmentIsThroughAirWaybillRule = "ConsignmentIsThroughAirWaybillRule";
        internal static readonly string RemovalAirWaybillIsRoadRule = "RemovalAirWaybillIsRoadRule";
        internal static readonly string RemovalAirWaybillPrefixMustBePopulatedRule = "RemovalAirWaybillPrefixMustBePopulatedRule";
        internal static readonly string RemovalOnwardCarrierMustBePopulatedRule = "RemovalOnwardCarrierMustBePopulatedRule";
        internal static readonly string RemovalDestinationPortMustBePopulatedRule = "RemovalDestinationPortMustBePopulatedRule";
        internal static readonly string RemovalDestinationShedMustBePopulatedRule = "RemovalDestinationShedMustBePopulatedRule";
        internal static readonly string RemovalLicenceRestrictionMustBePopulatedRule = "RemovalLicenceRestrictionMustBePopulatedRule"; 
        /// <summary>
        /// Returned as RuleName by RemovalPortOfShipmentMustBePopulatedRule.
        /// </summary>
        internal static readonly string RemovalPortOfShipmentMustBePopulatedRule = "RemovalPortOfShipmentMustBePopulatedRule";
        internal static readonly string RemovalDestinationPortOrCountryMustBePopulatedRule = "RemovalDestinationPortOrCountryMustBePopulatedRule";
        internal static readonly string RemovalCannotAlreadyBeDeclaredRule = "RemovalCannotAlreadyBeDeclaredRule";
        internal static readonly string RemovalOnwardAirwaybillDetailsAreMutallyInclusiveRule = "RemovalOnwardAirwaybillDetailsAreMutallyInclusiveRule";
        internal static readonly string RemovalCurrencyAndValueMustBePopulatedRule = "RemovalCurrencyAndValueMustBePopulatedRule";
        internal static readonly string RemovalDestinationPortMustBeForeignRule = "RemovalDestinationPortMustBeForeignRule";
        internal static readonly string RemovalDestinationCountryMustBeForeignRule = "RemovalDestinationCountryMustBeForeignRule";
        /// <summary>
        /// Returned as RuleName by RemovalPortOfShipmentMustBeDomesticRule.
        /// </summary>
        internal static readonly string RemovalPortOfShipmentMustBeDomesticRule = "RemovalPortOfShipmentMustBeDomesticRule";
        /// <summary>
        /// Returned as RuleName by
        /// RemovalOnwardCarrierPrefixMustBe3UpperAlphaNumericCharactersRule.
        /// </summary>
        internal static readonly string RemovalOnwardCarrierPrefixMustBe3UpperAlphaNumericCharactersRule = "RemovalOnwardCarrierPrefixMustBe3UpperAlphaNumericCharactersRule";
        internal static readonly string RemovalOnwardAirwaybillNumberMustBeCorrectLengthRule = "RemovalOnwardAirwaybillNumberMustBeCorrectLengthRule";
        internal static readonly string RemovalDestinationShedMustBeCompatibleWithDestinationLocationRule = "RemovalDestinationShedMustBeCompatibleWithDestinationLocationRule";
        internal static readonly string RemovalDestinationPortMustBeValidForInterShedRemovalRule = "RemovalDestinationPortMustBeValidForInterShedRemovalRule";
        internal static readonly string RemovalDestinationPortMustNotBeSameAsReceiptPortRule = "RemovalDestinationPortMustNotBeSameAsReceiptPortRule";
        internal static readonly string RemovalOnwardCarrierMustNotBePopulatedRule = "RemovalOnwardCarrierMustNotBePopulatedRule";
        internal static readonly string RemovalOnwardCarrierMandatoryRule = "RemovalOnwardCarrierMandatoryRule";
    }
}
