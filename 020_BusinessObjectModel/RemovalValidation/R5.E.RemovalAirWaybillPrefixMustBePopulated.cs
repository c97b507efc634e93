/*
 * Validation rule on the onward air waybill prefix, judged together with the master number. The
 * removal passes if any of three helper checks holds and fails otherwise. The helpers are
 * independent predicates, so their order changes which one answers first but not the result.
 */
using System;
using CYRETIX.Sequoia.BusinessObjectModel.Validation;
using FensaFen.Persistence;
using CYRETIX.Common;
using CYRETIX.Sequoia.Common;
using CYRETIX.Sequoia.Common.Resources;

namespace CYRETIX.Sequoia.BusinessObjectModel.RemovalValidation
{
    public class RemovalAirWaybillPrefixMustBePopulatedRule : IValidationRule
    {
        public string InvalidMessage
        {
            get { return BusinessObjectStringResources.RemovalAirWaybillPrefixMustBePopulatedErrorMessage; }
        }

        public int RuleType
        {
            get { return 40; }
        }

        public string RuleName
        {
            get { return RemovalRuleConstants.RemovalAirWaybillPrefixMustBePopulatedRule; }
        }

        [System.Obsolete]
        public string RulePropertyPath
        {
            get { throw new NotImplementedException(); }
        }

        public bool Execute(object objectToValidate)
        {
            Guard.Check.ArgumentIsValidBusinessObject<Removal>(objectToValidate as Removal, RemovalRuleConstants.ObjectToValidateArgumentName);

            return ValidateRule(objectToValidate as Removal);
        }

        private static bool ValidateRule(Removal removal)
        {
            if (IsNotRoadTransportAndPrefixNotEmpty(removal)) return true;

            if (IsRoadTransportAndPrefixEmpty(removal)) return true;

            // Covers a removal with no onward details at all.
            if (IsWaybillNumberAndPrefixEmpty(removal)) return true;

            // Failing cases include prefix 125 with master ROAD, a non-ROAD master such as
            // 12345678 with no prefix, and a prefix with an empty master.
            return false;
        }

        private static bool IsWaybillNumberAndPrefixEmpty(Removal removal)
        {
            return string.IsNullOrEmpty(removal.OnwardAirWaybillMaster) && string.IsNullOrEmpty(removal.OnwardAirWaybillPrefix);
        }

        private static bool IsRoadTransportAndPrefixEmpty(Removal removal)
        {
            // ROAD is compared case-sensitively, so road or Road is left to the other helpers.
            return removal.OnwardAirWaybillMaster == "ROAD" && string.IsNullOrEmpty(removal.OnwardAirWaybillPrefix); //roadtransfer
        }

        private static bool IsNotRoadTransportAndPrefixNotEmpty(Removal removal)
        {
            // Excludes ROAD explicitly, so a ROAD master with a prefix is never accepted.
            return removal.OnwardAirWaybillMaster != "ROAD" && !string.IsNullOrEmpty(removal.OnwardAirWaybillMaster) && !string.IsNullOrEmpty(removal.OnwardAirWaybillPrefix);
        }

 
    }
}
