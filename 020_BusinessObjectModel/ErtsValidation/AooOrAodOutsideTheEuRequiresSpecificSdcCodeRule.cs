/*
 * Alert-level rule that applies when either the origin or the destination UN location lies in a
 * country without the EU country group: the trimmed SDC code must then equal
 * RuleConstants.SdcCodeT or SdcCodeM. ValidateRule first asks the two location helpers whether
 * each end is within the EU, and only if one is not does it consult
 * IsSdcCodeForOutsideEuDestination. Both location helpers share IsEuInCountryGroupList, which
 * matches groups by name against RuleConstants.CountryGroupEu.
 */
using System.Collections.Generic;
using System.Linq;
using CYRETIX.Common;
using CYRETIX.Sequoia.BusinessObjectModel.Validation;
using CYRETIX.Sequoia.Common.Resources;
using CYRETIX.Sequoia.Common.Validation;

namespace CYRETIX.Sequoia.BusinessObjectModel.ErtsValidation
{
    /// <summary>
    /// If airport of origin or airport of destination is outside the EU, SDC code must be specified as either T or M.
    /// </summary>
    public class AooOrAodOutsideTheEuRequiresSpecificSdcCodeRule : IValidationRule
    {
        public string InvalidMessage
        {
            get { return BusinessObjectStringResources.AooOrAodOutsideTheEuRequiresSpecificSdcCodeRuleInvalidMessage; }
        }

        public int RuleType
        {
            get { return (int)FailedValidationType.Alert; }
        }

        public string RuleName
        {
            get { return RuleConstants.AooOrAodOutsideTheEuRequiresSpecificSdcCodeRule; }
        }

        [System.Obsolete]
        public string RulePropertyPath
        {
            get { throw new System.NotImplementedException(); }
        }

        public bool Execute(object objectToValidate)
        {
            Guard.Check.ArgumentIsValidBusinessObject<ErtsInventory>(objectToValidate as ErtsInventory,
                                                                     RuleConstants.ObjectToValidateArgumentName);

            return ValidateRule(objectToValidate as ErtsInventory);
        }

        private static bool ValidateRule(ErtsInventory inventory)
        {
            // The && stops at the first end found outside the EU, so the destination is only
            // inspected when the origin counts as inside. For example, an EU origin with a non-EU
            // destination leads to the SDC check.
            if (IsOriginUnLocationWithinEu(inventory) && IsDestinationUnLocationWithinEu(inventory))
            {
                return true;
            }

            return IsSdcCodeForOutsideEuDestination(inventory);
        }

        private static bool IsSdcCodeForOutsideEuDestination(ErtsInventory inventory)
        {
            // A record with no SDC code cannot meet the requirement, so it fails as soon as either
            // end is outside the EU.
            if (inventory.SdcCode.IsNullEntity)
            {
                return false;
            }

            return (inventory.SdcCode.Code.Trim() == RuleConstants.SdcCodeT) || (inventory.SdcCode.Code.Trim() == RuleConstants.SdcCodeM);
        }

        private static bool IsDestinationUnLocationWithinEu(ErtsInventory inventory)
        {
            // A missing location or a location without a country is treated as inside the EU, so
            // incomplete records pass this rule rather than fail it.
            if (inventory.DestinationUnLocation.IsNullEntity || inventory.DestinationUnLocation.Country.IsNullEntity)
            {
                return true;
            }

            return IsEuInCountryGroupList(inventory.DestinationUnLocation.Country.CountryGroups);
        }

        private static bool IsOriginUnLocationWithinEu(ErtsInventory inventory)
        {
            if (inventory.OriginUnLocation.IsNullEntity || inventory.OriginUnLocation.Country.IsNullEntity)
            {
                return true;
            }

            return IsEuInCountryGroupList(inventory.OriginUnLocation.Country.CountryGroups);
        }

        private static bool IsEuInCountryGroupList(IList<CountryGroup> countryGroups)
        {
            // The group list is copied with ToList so that List.Find can be used. The name
            // comparison is a case-sensitive ordinal string equality.
            var eu = countryGroups.ToList().Find(countryGroup => countryGroup.CountryGroupName == RuleConstants.CountryGroupEu);

            return eu != null;
        }
    }
}
