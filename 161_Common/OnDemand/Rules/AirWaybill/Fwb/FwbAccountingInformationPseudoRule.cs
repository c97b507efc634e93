/*
 * Hands FWB accounting-information validation over to the accounting data held on the air waybill
 * header, and passes each of its errors on as this rule's own.
 */
using System;
using System.Collections.Generic;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.AirwayBill;

namespace CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.Rules.AirWaybill.Fwb
{
    public class AirWaybillFwbAccountingInformationPsuedoRule : OnDemandValidationRuleBase<IAirWaybillHeader>
    {
        #region [Overrides]

        public override IEnumerable<ValidationType> ValidationTypes
        {
            get
            {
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

        /// <summary>
        /// Empty because each reported error comes, with its own message, from the nested
        /// accounting data.
        /// </summary>
        public override string ErrorMessage
        {
            get
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// Validate below is overridden and does not call this method.
        /// </summary>
        public override bool DoValidation(IAirWaybillHeader objectToValidate, IValidationContext context)
        {
            throw new NotImplementedException();
        }

        public override IEnumerable<IValidationError> Validate(Object objectToValidate, IValidationContext context,
                                                               Dictionary<string, Object> ruleStateBag)
        {
            IAirWaybillHeader airWaybillHeader = objectToValidate as IAirWaybillHeader;

            // Yields nothing when the object is not a header, the header is not marked for
            // sending, or either FWB data level is null; as an iterator, none of this runs until
            // the result is enumerated.
            if (airWaybillHeader != null && airWaybillHeader.SendFwbMessage && airWaybillHeader.FwbData != null && airWaybillHeader.FwbData.AccountingInformationFwbData != null)
            {
                foreach (var validationError in airWaybillHeader.FwbData.AccountingInformationFwbData.Validate(context, ruleStateBag))
                {
                    yield return validationError;
                }
            }
        }
        #endregion

      
    }
}
