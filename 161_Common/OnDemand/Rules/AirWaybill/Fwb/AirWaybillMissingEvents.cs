using System.Collections.Generic;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.AirwayBill;
using CYRETIX.Sequoia.Common.Domain.Validation.Properties;

namespace CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.Rules.AirWaybill.Fwb {
    /// <summary>
    /// Checks that the Other Charges IATA / Due and / or Amount are mutually inclisive.; either they must all have a value, or none.
    /// </summary>
    public class AirWaybillOtherChargesIataDueAndAmountMutuallyInclusiveValidationRule : OnDemandValidationRuleBase<IOtherCharge> {
         
        public override IEnumerable<ValidationType> ValidationTypes
         {
            get { yield return ValidationType.Send; }
        }
        
        public override ValidationLevel ValidationLevel {
            get { return ValidationLevel.Error; }
        }

        public override string ErrorMessage
        {
            get { return Resources.AirWaybillOtherChargesIataDueAndAmountMutuallyInclusiveValidationRuleMessage; }
        }
         
        
        public override bool DoValidation(IOtherCharge objectToValidate, IValidationContext context) {

            if (((IAirWaybillHeader) RuleStateBag[typeof (IAirWaybillHeader).Name]).SendFwbMessage == false) {//this is on demand rule so it will be called for drafts too. we only require this check when sending message
                return true;
            }

            if (!string.IsNullOrEmpty(objectToValidate.Iata) || !string.IsNullOrEmpty(objectToValidate.Due) || objectToValidate.Amount.HasValue) {
                if (!string.IsNullOrEmpty(objectToValidate.Iata) && !string.IsNullOrEmpty(objectToValidate.Due) && objectToValidate.Amount.HasValue) {
                    return true;
                }
                return false;
            }
            return true;
        } 
    }
}
