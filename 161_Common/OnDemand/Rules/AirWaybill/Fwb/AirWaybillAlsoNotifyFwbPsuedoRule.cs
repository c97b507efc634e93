/*
 * Checks the also-notify FWB address of an air waybill header and passes on that address's own
 * validation errors, each with an also-notify prefix. Validate is overridden and never calls
 * DoValidation, which throws. The check runs only when the header asks to send an FWB message and
 * holds also-notify data with at least one filled field. Validate is an iterator, so none of these
 * checks run until the caller enumerates the result.
 */
using System;
using System.Collections.Generic;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.AirwayBill;
using CYRETIX.Sequoia.Common.Domain.Validation.Properties;

namespace CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.Rules.AirWaybill.Fwb
{
    ///<summary>
    /// Air Waybill Also Notify Psuedo rule.
    ///</summary>
    public class AirWaybillAlsoNotifyFwbPsuedoRule : OnDemandValidationRuleBase<IAirWaybillHeader>
    {
        public override IEnumerable<ValidationType> ValidationTypes
        {
            get
            {
                yield return ValidationType.Send;
            }
        }

        public override ValidationLevel ValidationLevel { get { return ValidationLevel.Error; } }

        public override string ErrorMessage
        {
          // Empty because every message reported comes from a nested address error, which
          // SanitizeError prefixes.
          get { return String.Empty; }
        }

        /// <summary>
        /// Throws so that the typed path cannot be used by mistake; all the work happens in the
        /// Validate override.
        /// </summary>
        public override bool DoValidation(IAirWaybillHeader objectToValidate, IValidationContext context)
        {
            throw new NotSupportedException();
        }

        public override IEnumerable<IValidationError> Validate(object objectToValidate, IValidationContext context, Dictionary<string, object> ruleStateBag)
        {
            var airWaybill = objectToValidate as IAirWaybillHeader;

            // A non-header object, a cleared send flag or missing FWB or also-notify data yields
            // no errors at all, so none of these cases counts as a failure.
            if (airWaybill == null || !airWaybill.SendFwbMessage || airWaybill.FwbData == null || airWaybill.FwbData.AlsoNotifyFwbData == null)
                yield break;

            // An also-notify block with no values is treated as absent. For example, if Name and
            // every other field are null or "", nothing is validated, but a lone Country value
            // makes the whole address subject to its own rules.
            if (IsEmpty(airWaybill.FwbData.AlsoNotifyFwbData))
                yield break;

            foreach (var error in airWaybill.FwbData.AlsoNotifyFwbData.Validate(context, ruleStateBag))
                yield return SanitizeError(error);
        }

        /// <summary>
        /// True only if all eight fields are null or empty; a single non-empty field makes it
        /// false.
        /// </summary>
        private bool IsEmpty(IFwbAddress alsoNotifyFwbData)
        {
            return string.IsNullOrEmpty(alsoNotifyFwbData.Name) && string.IsNullOrEmpty(alsoNotifyFwbData.Street) &&
                   string.IsNullOrEmpty(alsoNotifyFwbData.Place) && string.IsNullOrEmpty(alsoNotifyFwbData.State) &&
                   string.IsNullOrEmpty(alsoNotifyFwbData.PostCode) && string.IsNullOrEmpty(alsoNotifyFwbData.Country) &&
                   string.IsNullOrEmpty(alsoNotifyFwbData.Contact) && string.IsNullOrEmpty(alsoNotifyFwbData.Number);
        }

        /// <summary>
        /// Builds a new error with the same type and rule name, changing only the message, so the
        /// original error object is not modified.
        /// </summary>
        private IValidationError SanitizeError(IValidationError error)
        {
            var errorMessage = Resources.AirWaybillAlsoNotifyFwbPsuedoRuleErrorPrefix + error.ErrorMessage;
            return new ValidationError(error.ErrorType, errorMessage, error.RuleName);
        }
    }
}
