/*
 * Validation rule forbidding an onward carrier on a removal whose onward air waybill master is
 * ROAD. Together with the mandatory-carrier rule, it makes the carrier required for non-empty,
 * non-ROAD numbers and forbidden for ROAD.
 */
using System;
using CYRETIX.Sequoia.BusinessObjectModel.Validation;
using FensaFen.Persistence;
using CYRETIX.Common;
using CYRETIX.Sequoia.Common;
using CYRETIX.Sequoia.Common.Resources;
using CYRETIX.Sequoia.BusinessObjectModel.Properties;

namespace CYRETIX.Sequoia.BusinessObjectModel.RemovalValidation
{
    public class RemovalOnwardCarrierMustNotBePopulatedRule : IValidationRule
    {
        public string InvalidMessage
        {
            get { return Resources.RemovalOnwardCarrierMustNotBePopulatedForRoadRuleErrorMessage; }
        }

        public int RuleType
        {
            get { return 40; }
        }

        public string RuleName
        {
            get { return RemovalRuleConstants.RemovalOnwardCarrierMustNotBePopulatedRule; }
        }

        [Obsolete]
        public string RulePropertyPath
        {
            get { throw new NotImplementedException(); }
        }

        public bool Execute(object objectToValidate)
        {
            Guard.Check.ArgumentIsValidBusinessObject<Removal>(objectToValidate as Removal, RemovalRuleConstants.ObjectToValidateArgumentName);

            var removal = objectToValidate as Removal;

            return ValidateRule(removal);
        }

        bool ValidateRule(Removal removal)
        {
            // Without a carrier nothing can conflict, so the rule passes whatever the master
            // number is.
            if (BusinessObjectFunctions.IsBusinessObjectNull(removal.OnwardCarrier)) return true;

            // String == is ordinal and case-sensitive: ROAD with a carrier fails, but road, or an
            // empty or null master, with a carrier passes.
            return removal.OnwardAirWaybillMaster != "ROAD"; //roadtransfer
        }
    }
}
