/*
 * Validates the shipper and consignee addresses of an air waybill header whose FWB message is to
 * be sent, and passes on their errors with the party name put in front. Validate works on the
 * header object it is given, despite the address type parameter, and forwards the context and
 * state bag to each address's own Validate.
 */
using System;
using System.Collections.Generic;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.AirwayBill;


namespace CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.Rules.AirWaybill.Fwb
{

    public class FwbAirWaybillAddressPseudoRule: OnDemandValidationRuleBase<IAirWaybillAddress>
    {
        #region [Overrides]

        /// <summary>
        /// Runs for commit, edit and send, but the SendFwbMessage check in Validate keeps it silent
        /// unless the header is marked for sending.
        /// </summary>
        public override IEnumerable<ValidationType> ValidationTypes
        {
            get
            {
                yield return ValidationType.Commit;
                yield return ValidationType.Edit;
                yield return ValidationType.Send;
            }
        }

        public override ValidationLevel ValidationLevel
        {
            get
            {
                return ValidationLevel.Error;
            }
        }

        public override string ErrorMessage
        {
            get
            {
                throw new NotImplementedException();
            }
        }

        /// <summary>
        /// Validate is overridden and calls neither this method nor ErrorMessage, since each error
        /// brings its own message.
        /// </summary>
        public override bool DoValidation(IAirWaybillAddress objectToValidate, IValidationContext context)
        {
            throw new NotImplementedException();
        }

        public override IEnumerable<IValidationError> Validate(Object objectToValidate, IValidationContext context, Dictionary<string, Object> ruleStateBag)
        {
            var airWaybillHeader = objectToValidate as IAirWaybillHeader;

            if (airWaybillHeader != null && airWaybillHeader.SendFwbMessage)
            {
                // Shipper errors are yielded before consignee errors; a null party is skipped.
                if (airWaybillHeader.Shipper != null)
                {
                    foreach (var validationError in airWaybillHeader.Shipper.Validate(context, ruleStateBag))
                    {
                        yield return SanitizeErrorMessage(validationError, "Shipper");
                    }
                }

                if (airWaybillHeader.Consignee != null)
                {
                    foreach (var validationError in airWaybillHeader.Consignee.Validate(context, ruleStateBag))
                    {
                        yield return SanitizeErrorMessage(validationError, "Consignee");
                    }
                }
            }
        }

        /// <summary>
        /// Builds a new error with the same type and rule name; for prefix "Consignee" and message
        /// "Name required", the text becomes "Consignee: Name required".
        /// </summary>
        private IValidationError SanitizeErrorMessage(IValidationError error, string prefix)
        {
            string cleanErrorMessage = string.Format("{0}: {1}", prefix, error.ErrorMessage);

            return new ValidationError(error.ErrorType , cleanErrorMessage, error.RuleName);
        }

        #endregion

    }
}
