/*
 * Checks that when an ErtsInventory carries SDC code C or E, both its origin and its destination
 * location lie in a country that belongs to the EU country group. Execute checks the argument with
 * Guard.Check, and then ValidateRule combines three helpers: one recognises the SDC code, and two
 * resolve each location's country and search its CountryGroups for the group named by
 * RuleConstants.CountryGroupEu. Any other SDC code, including a missing one, passes. A failure is
 * reported as an Error.
 */
namespace CYRETIX.Sequoia.BusinessObjectModel.ErtsValidation
{
    using System.Collections.Generic;
    using CYRETIX.Common;
    using CYRETIX.Sequoia.Common.Resources;
    using CYRETIX.Sequoia.BusinessObjectModel.Validation;
    using CYRETIX.Sequoia.Common.Validation;

    public class SdcCodePreventsAooOrAodBeingOutsideEuRule : IValidationRule
    {
        public string InvalidMessage
        {
            get { return BusinessObjectStringResources.SdcCodePreventsAooOrAodBeingOutsideEuRuleInvalidMessage; }
        }

        public int RuleType
        {
            get { return (int)FailedValidationType.Error; }
        }

        public string RuleName
        {
            get { return RuleConstants.SdcCodePreventsAooOrAodBeingOutsideEuRule; }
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
            // The SDC code is tested first, so the location lookups run only for C or E.
            if (IsSdcCodeForEuDestination(inventory) == false)
                return true;

            // Both locations must pass. The && stops early, so the destination is not looked at
            // when the origin already fails.
            return IsOriginUnLocationWithinEu(inventory) &&
                   IsDestinationUnLocationWithinEu(inventory);
        }

        private static bool IsDestinationUnLocationWithinEu(ErtsInventory inventory)
        {
            // A missing location or a missing country counts as outside the EU. That makes a C or
            // E inventory without a destination fail.
            if (inventory.DestinationUnLocation.IsNullEntity || inventory.DestinationUnLocation.Country.IsNullEntity)
                return false;

            return IsEuInCountryGroupList(inventory.DestinationUnLocation.Country.CountryGroups);
        }

        private static bool IsOriginUnLocationWithinEu(ErtsInventory inventory)
        {
            if (inventory.OriginUnLocation.IsNullEntity || inventory.OriginUnLocation.Country.IsNullEntity)
                return false;

            return IsEuInCountryGroupList(inventory.OriginUnLocation.Country.CountryGroups);
        }

        /// <summary>
        /// A null-entity SdcCode returns false here, so the whole rule passes for it.
        /// </summary>
        private static bool IsSdcCodeForEuDestination(ErtsInventory inventory)
        {
            if (inventory.SdcCode.IsNullEntity)
                return false;

            // The code is trimmed before it is compared, so surrounding whitespace does not stop a
            // C or E from matching.
            return inventory.SdcCode.Code.Trim() == RuleConstants.SdcCodeC || inventory.SdcCode.Code.Trim() == RuleConstants.SdcCodeE;
        }

        private static bool IsEuInCountryGroupList(IList<CountryGroup> countryGroups)
        {
            // The groups are copied into a List so that List.Find can be used.
            var countryGroupsList = new List<CountryGroup>(countryGroups);
            // Passes if any group's name exactly equals the EU group constant. For example, a
            // country whose only group has a different name returns false.
            return (countryGroupsList.Find(countryGroup => countryGroup.CountryGroupName == RuleConstants.CountryGroupEu) != null);
        }
    }
}
