/*
 * Send-time and edit-time rules over IAirWaybillHeader, all reporting at Error level with their
 * own resource message. Four rules run only at Send and check that a required identifier string is
 * neither null nor empty, with the requirement set by AirWaybillType: prefix and master number are
 * skipped for Historical waybills, the issuing carrier is checked only on Master waybills, and the
 * house number on every type other than Master. A fifth rule runs at Edit and Commit and tests the
 * consignee free text against a pattern that excludes the letters a to z.
 */
using System.Collections.Generic;
using CYRETIX.Sequoia.Common.Domain.Validation.Properties;
using CYRETIX.Sequoia.Common.Domain.Entities.AirwayBill;
using CYRETIX.Sequoia.Common.Domain.Enum;
using CYRETIX.Sequoia.Common;

namespace CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.Rules.AirWaybill
{
    public class AirWaybillPrefixIsMandatoryValidationRule : OnDemandValidationRuleBase<IAirWaybillHeader>
    {
        /// <summary>
        /// A single yield means this rule is offered only for Send, not for Edit or Commit.
        /// </summary>
        public override IEnumerable<ValidationType> ValidationTypes
        {
            get { yield return ValidationType.Send; }
        }

        public override ValidationLevel ValidationLevel
        {
            get { return ValidationLevel.Error; }
        }

        public override string ErrorMessage
        {
            get { return Resources.AirWaybillPrefixIsMandatoryValidationRuleErrorMessage; }
        }

        public override bool DoValidation(IAirWaybillHeader objectToValidate, IValidationContext context)
        {
            // Historical headers pass even with an empty prefix; every other type needs a
            // non-empty AirWaybillPrefix.
            if (objectToValidate.AirWaybillType == AirWaybillType.Historical)
                return true;

            return !string.IsNullOrEmpty(objectToValidate.AirWaybillPrefix);
        }
    }

    public class AirWaybillMasterIsMandatoryValidationRule : OnDemandValidationRuleBase<IAirWaybillHeader>
    {

        public override IEnumerable<ValidationType> ValidationTypes
        {
            get { yield return ValidationType.Send; }
        }

        public override ValidationLevel ValidationLevel
        {
            get { return ValidationLevel.Error; }
        }

        public override string ErrorMessage
        {
            get { return Resources.AirWaybillMasterIsMandatoryValidationRuleErrorMessage; }
        }

        public override bool DoValidation(IAirWaybillHeader objectToValidate, IValidationContext context)
        {
            if (objectToValidate.AirWaybillType == AirWaybillType.Historical)
                return true;

            // IsNullOrEmpty treats a whitespace-only master number such as " " as present, so such
            // a value passes.
            return !string.IsNullOrEmpty(objectToValidate.AirWaybillMaster);
        }
    }


    public class AirWaybillIssuingCarrierIsMandatoryValidationRule : OnDemandValidationRuleBase<IAirWaybillHeader>
    {

        public override IEnumerable<ValidationType> ValidationTypes
        {
            get { yield return ValidationType.Send; }
        }

        public override ValidationLevel ValidationLevel
        {
            get { return ValidationLevel.Error; }
        }

        public override string ErrorMessage
        {
            get { return Resources.AirWaybillIssuingCarrierIsMandatoryValidationRuleErrorMessage; }
        }

        public override bool DoValidation(IAirWaybillHeader objectToValidate, IValidationContext context)
        {
            // This gate is the reverse of the prefix rule: only Master waybills need an issuing
            // carrier, and Historical or any other type returns true at once.
            if (objectToValidate.AirWaybillType != AirWaybillType.Master)
                return true;

            return !string.IsNullOrEmpty(objectToValidate.IssuingCarrier);
        }
    }

    public class AirWaybillHouseIsMandatoryValidationRule : OnDemandValidationRuleBase<IAirWaybillHeader>
    {

        public override IEnumerable<ValidationType> ValidationTypes
        {
            get { yield return ValidationType.Send; }
        }

        public override ValidationLevel ValidationLevel
        {
            get { return ValidationLevel.Error; }
        }

        public override string ErrorMessage
        {
            get { return Resources.AirWaybillHouseIsMandatoryValidationRuleErrorMessage; }
        }

        public override bool DoValidation(IAirWaybillHeader objectToValidate, IValidationContext context)
        {
            // This is the complement of the issuing-carrier gate: Master waybills skip the check,
            // and every other type, Historical included, needs a non-empty AirWaybillHouse.
            if (objectToValidate.AirWaybillType == AirWaybillType.Master)
                return true;

            return !string.IsNullOrEmpty(objectToValidate.AirWaybillHouse);
        }
    }

    public class AirWaybillConsigneeNameAndAddressMustBeUpperValidationRule : OnDemandValidationRuleBase<IAirWaybillHeader>
    {

        public override IEnumerable<ValidationType> ValidationTypes
        {
            get
            {
                yield return ValidationType.Edit;
                yield return ValidationType.Commit;
            }
        }

        public override ValidationLevel ValidationLevel
        {
            get { return ValidationLevel.Error; }
        }

        public override string ErrorMessage
        {
            get { return Resources.AirWaybillConsigneeNameAndAddressMustBeUpperValidationRuleErrorMessage; }
        }

        public override bool DoValidation(IAirWaybillHeader objectToValidate, IValidationContext context)
        {
            // A missing consignee or empty free text passes, so the case check applies only once
            // text has been entered.
            if (objectToValidate.Consignee == null || string.IsNullOrEmpty(objectToValidate.Consignee.FreeText))
                return true;

            // The pattern is anchored at both ends around a negated class, so it matches only when
            // no character in the whole text lies in the range a to z. For example, "NORTH PORT
            // 12" matches and "North Port" does not, while digits, punctuation and line breaks are
            // allowed.
            return Sequoia.Common.RegexLibrary.TestValid("^[^a-z]*$", objectToValidate.Consignee.FreeText);
        }
    }
}
