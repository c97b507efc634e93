/*
 * Holds the parameter name and the rule-name strings for shipment finalisation validation as
 * internal constants. Every rule string is its constant's name without the trailing Name. For
 * example, DeliveryDateIsMandatoryRuleName holds DeliveryDateIsMandatoryRule.
 */
namespace CYRETIX.Sequoia.BusinessObjectModel.ShipmentFinalisationValidation
{
    /// <summary>
    /// ConsolidationFinalisationValidationConstants declares the same names and values as separate
    /// constants, so editing a value here leaves that class unchanged.
    /// </summary>
    internal static class ShipmentFinalisationValidationConstants
    {
        /// <summary>
        /// Equals the objectToValidate parameter name of Execute on IValidationRule and
        /// IDeclarationValidationRule.
        /// </summary>
        internal const string ObjectToValidateParameterName = "objectToValidate";
        internal const string MasterUcrIsMandatoryRuleName = "MasterUcrIsMandatoryRule";
        internal const string TransportIdentityIsMandatoryRuleName = "TransportIdentityIsMandatoryRule";
        internal const string TransportModeIsMandatoryRuleName = "TransportModeIsMandatoryRule";
        internal const string TransportNationalityIsMandatoryRuleName = "TransportNationalityIsMandatoryRule";
        internal const string DeliveryDateIsMandatoryRuleName = "DeliveryDateIsMandatoryRule";
        internal const string DestinationShedIsMandatoryRuleName = "DestinationShedIsMandatoryRule";
        internal const string DestinationShedIsValidRuleName = "DestinationShedIsValidRule";
        internal const string DestinationShedMustNotBeSetWhenDestinationIsForeignRuleName = "DestinationShedMustNotBeSetWhenDestinationIsForeignRule";
        internal const string AllJobHeaderFinalisationStatusMustBeDepOkRuleName = "AllJobHeaderFinalisationStatusMustBeDepOkRule";
        internal const string JobNotInFinalisableStateRuleName = "JobNotInFinalisableStateRule";
        internal const string BadgeIsMandatoryRuleName = "BadgeIsMandatoryRule";
        internal const string BadgeIsConditionalRuleName = "BadgeIsConditionalRule";
    }
}
