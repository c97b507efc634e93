/*
 * Validation rule requiring an onward carrier whenever a removal has an onward air waybill master
 * number other than ROAD. Its message comes from the project Resources class rather than the
 * shared string resources. Its counterpart, RemovalOnwardCarrierMustNotBePopulatedRule, forbids a
 * carrier for ROAD.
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
    public class RemovalOnwardCarrierMandatoryRule : IValidationRule
    {
        public string InvalidMessage
        {
            get { return Resources.RemovalOnwardCarrierMandatoryRuleErrorMessage; }
        }

        public int RuleType
        {
            get { return 40; }
        }

        public string RuleName
        {
            get { return RemovalRuleConstants.RemovalOnwardCarrierMandatoryRule; }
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
            // Empty master numbers, and ROAD compared case-sensitively, need no carrier.
            if (string.IsNullOrEmpty(removal.OnwardAirWaybillMaster) || removal.OnwardAirWaybillMaster == "ROAD") return true; //roadtransfer

            // For example, master 12345678 with no onward carrier fails, and the same master with
            // a carrier passes.
            return !BusinessObjectFunctions.IsBusinessObjectNull(removal.OnwardCarrier);
        }
    }
}
