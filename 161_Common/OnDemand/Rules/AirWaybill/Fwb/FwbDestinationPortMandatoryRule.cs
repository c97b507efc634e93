/*
 * Requires the routing's destination port whenever the air waybill header held in the rule state
 * bag is marked to send an FWB message.
 */
using System.Collections.Generic;
using CYRETIX.Sequoia.Common.Domain.Entities.AirwayBill;
using CYRETIX.Sequoia.Common.Domain.Validation.Properties;


namespace CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.Rules.AirWaybill.Fwb {
    /// <summary>
    /// AirWaybill Routing
    /// Destination Port (chapter 2.4.4)
    /// </summary>
    public class FwbDestinationPortMandatoryRule : OnDemandValidationRuleBase<IRouting> {


        public override IEnumerable<ValidationType> ValidationTypes {
            get { yield return ValidationType.Send; }
        }

        public override ValidationLevel ValidationLevel {
            get { return ValidationLevel.Error; }
        }


        public override string ErrorMessage {
            get { return Resources.FwbDestinationPortMandatoryRuleMessage; }
        }


        public override bool DoValidation(IRouting objectToValidate, IValidationContext context) {

            // Short-circuits on the header flag, so the port is read only when sending; a port of
            // null or "" while sending returns false and the rule raises an error.
            return ((IAirWaybillHeader) RuleStateBag[typeof (IAirWaybillHeader).Name]).SendFwbMessage == false || (string.IsNullOrEmpty(objectToValidate.DestinationPort) == false);
        }
    }
}
