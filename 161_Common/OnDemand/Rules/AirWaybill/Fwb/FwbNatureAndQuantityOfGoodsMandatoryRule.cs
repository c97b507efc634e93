/*
 * On send, requires the nature and quantity of goods text whenever the header asks for an FWB
 * message, giving an error with the resource message otherwise.
 */
using System.Collections.Generic;
using CYRETIX.Sequoia.Common.Domain.Entities.AirwayBill;
using CYRETIX.Sequoia.Common.Domain.Validation.Properties;

namespace CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.Rules.AirWaybill.Fwb
{
    public class FwbNatureAndQuantityOfGoodsMandatoryRule : OnDemandValidationRuleBase<IAirWaybillHeader>
    {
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

        public override string ErrorMessage
        {
            get
            {
                return Resources.FwbNatureAndQuantityOfGoodsMandatoryRuleMessage;
            }
        }

        public override bool DoValidation(IAirWaybillHeader objectToValidate, IValidationContext context)
        {
            // With no FWB message wanted the rule passes whatever the goods text holds. With
            // SendFwbMessage true, null or "" fails, while " " passes, because only null or empty
            // is checked.
            return !objectToValidate.SendFwbMessage || !string.IsNullOrEmpty(objectToValidate.NatureAndQuantityOfGoods);
        }
    }
}
