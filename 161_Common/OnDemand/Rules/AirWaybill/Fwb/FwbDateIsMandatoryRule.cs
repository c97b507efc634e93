/*
 * Requires a signature detail to carry a date when sending, but only if the air waybill header
 * held in the rule's state bag has SendFwbMessage set. The header is looked up by the interface's
 * simple name, and if there is no usable header, or the flag is off, the rule passes.
 */
using System.Collections.Generic;
using CYRETIX.Sequoia.Common.Domain.Entities.AirwayBill;
using CYRETIX.Sequoia.Common.Domain.Validation.Attributes;
using CYRETIX.Sequoia.Common.Domain.Validation.OnDemand;
using CYRETIX.Sequoia.Common.Domain.Validation.Properties;

namespace CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.Rules.AirWaybill.Fwb
{
    public class FwbDateIsMandatoryRule : OnDemandValidationRuleBase<ISignatureDetail>
    {
        [SuppressStateBagValidation]
        public override IEnumerable<ValidationType> ValidationTypes
        {
            get
            {
                // The rule applies only to the Send validation type.
                yield return ValidationType.Send;
            }
        }


        [SuppressStateBagValidation]
        public override ValidationLevel ValidationLevel
        {
            get { return ValidationLevel.Error; }
        }

        [Localized(typeof(Resources), "FwbDateIsMandatoryRuleErrorMessage")]
        public override string ErrorMessage
        {
            get { return Resources.FwbDateIsMandatoryRuleErrorMessage; }
        }

        public override bool DoValidation(ISignatureDetail objectToValidate, IValidationContext context)
        {
            object latestVersion;
            // The key is typeof(IAirWaybillHeader).Name, which is "IAirWaybillHeader". The bool
            // result is ignored, and the as-cast below decides whether a header was found.
            RuleStateBag.TryGetValue(typeof(IAirWaybillHeader).Name, out latestVersion);
            IAirWaybillHeader airWaybill = latestVersion as IAirWaybillHeader;
            // Without a header, or with the FWB flag off, there is nothing to enforce.
            if (airWaybill==null || !airWaybill.SendFwbMessage)
                return true;

            // Null or "" fails, so a flagged header with Date "" returns false, while a Date of
            // spaces counts as filled.
            return !string.IsNullOrEmpty(objectToValidate.Date);
        }
    }
}
