/*
 * Holds the parameter name and the rule-name strings for shipment validation as internal
 * constants. Each rule string is its constant's name without the trailing Name, spelled exactly as
 * the constant is.
 */
namespace CYRETIX.Sequoia.BusinessObjectModel.ShipmentValidation
{
    internal static class ShipmentValidationConstants
    {
        /// <summary>
        /// Equals the objectToValidate parameter name of Execute on IValidationRule and
        /// IDeclarationValidationRule.
        /// </summary>
        internal const string ObjectToValidateParameterName = "objectToValidate";
        internal const string ShipmentCategoryIsMandatoryRuleName = "ShipmentCategoryIsMandatoryRule";
        internal const string JobCtStatusProhibtsShipmentAssociationRuleName = "JobCtStatusProhibtsShipmentAssociationRule";
        internal const string ShipmentCategoryCompatibleForAirShipmentRuleName = "ShipmentCategoryCompatibleForAirShipmentRule";
        internal const string ShipmentCategoryCompatibleForOceanShipmentRuleName = "ShipmentCategoryCompatibleForOceanShipmentRule";
        internal const string ShipmentAndConsolidationEcStatusCompatibleRuleName = "ShipmentAndConsolidationEcStatusCompatibleRule";
        internal const string MasterUcrValidFormatRuleName = "MasterUcrValidFormatRule";
        internal const string ShipmentOriginIsMandatoryRuleName = "ShipmentOriginIsMandatoryRule";
        internal const string ShipmentDestinationIsMandatoryRuleName = "ShipmentDestinationIsMandatoryRule";
        internal const string ShipmentContainerNumberIsMandatoryRuleName = "ShipmentContainerNumberIsMandatoryRule";
    }
}
