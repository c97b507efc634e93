/*
 * Validation rule checking the shape of a removal's onward air waybill master number. The pattern
 * is stricter when the declaration type is the IAR row. An empty number passes, and for IAR
 * declarations the literal ROAD also passes before any pattern is applied.
 */
using System;
using CYRETIX.Sequoia.BusinessObjectModel.Validation;
using FensaFen.Persistence;
using CYRETIX.Common;
using CYRETIX.Sequoia.Common;
using CYRETIX.Sequoia.Common.Resources;

namespace CYRETIX.Sequoia.BusinessObjectModel.RemovalValidation
{
    public class RemovalOnwardAirwaybillNumberMustBeCorrectLengthRule : IValidationRule
    {
        public string InvalidMessage
        {
            get { return BusinessObjectStringResources.RemovalOnwardAirwaybillNumberMustBeCorrectLengthErrorMessage; }
        }

        public int RuleType
        {
            get { return 40; }
        }

        public string RuleName
        {
            get { return RemovalRuleConstants.RemovalOnwardAirwaybillNumberMustBeCorrectLengthRule; }
        }

        [Obsolete]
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
            if (string.IsNullOrEmpty(removal.OnwardAirWaybillMaster)) return true;
            // The ROAD exemption applies only to IAR. On other declaration types, ROAD has four
            // letters and so does not match the six-to-eight pattern below.
            if (removal.Declaration.DeclarationType == DeclarationTypeDataRow.IAR(removal.PersistenceManager) && removal.OnwardAirWaybillMaster == "ROAD") return true;
            // IAR needs exactly eight digits; other types take six to eight uppercase letters or
            // digits. For example, 12345678 passes either way, while AB1234 passes only for a
            // non-IAR declaration.
            return RegexLibrary.TestValid(removal.Declaration.DeclarationType == DeclarationTypeDataRow.IAR(removal.PersistenceManager)
                                              ? "^[0-9]{8}$"
                                              : "^[A-Z0-9]{6,8}$",
                                          removal.OnwardAirWaybillMaster);
        }
    }
}
