/*
 * Rejects an other-charge Due value that is not A or C, but only when the shared air waybill
 * header is marked to send an FWB message. An empty Due passes. The whole words Carrier or Agent
 * are also accepted when they start with an upper-case letter.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using CYRETIX.Sequoia.Common.Domain.Entities.AirwayBill;
using CYRETIX.Sequoia.Common.Domain.Validation.Properties;

namespace CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.Rules.AirWaybill.Fwb {
    ///<summary>
    /// Other Charges Due must be either A or C.
    /// The first character must be upper case.
    ///</summary>
    public class AirWaybillOtherChargesDueMustBeEitherAorCAgentOrCarrierFirstCharacterMustBeUpperCaseRule
        : OnDemandValidationRuleBase<IOtherCharge> {


        public override IEnumerable<ValidationType> ValidationTypes {
            get { yield return ValidationType.Send; }
        }

        public override ValidationLevel ValidationLevel {
            get { return ValidationLevel.Error; }
        }

        public override string ErrorMessage {
            get { return Resources.AirWaybillOtherChargesIataDueMustBeEitherAorCAgentOrCarrierFirstCharacterMustBeUpperCaseMessage; }
        }


        public override bool DoValidation(IOtherCharge objectToValidate, IValidationContext context) {


            // Reads the header that the rule state bag holds under the interface name; headers not
            // marked for sending skip the check entirely.
            if (((IAirWaybillHeader) RuleStateBag[typeof (IAirWaybillHeader).Name]).SendFwbMessage == false) {
                return true;
            }

            if (string.IsNullOrEmpty(objectToValidate.Due)) {
                return true;
            }



            // Matches the whole word without regard to case, then checks the first letter
            // case-sensitively: "Carrier" passes here, while "carrier" falls through to the
            // pattern and fails.
            if (objectToValidate.Due.Equals("Carrier", StringComparison.InvariantCultureIgnoreCase) || objectToValidate.Due.Equals("Agent", StringComparison.InvariantCultureIgnoreCase)) {

                if (objectToValidate.Due.Substring(0, 1).Equals("A") || objectToValidate.Due.Substring(0, 1).Equals("C")) {
                    return true;
                }

            }

            // Check properly formatted result
            if (RegexLibrary.TestValid("^A$|^C$", objectToValidate.Due)) {
                return true;
            }
           
            // Anything else fails, for example "a", "Cx" or "Due"; only an exact upper-case A or C
            // matches the anchored pattern above.
            return false;
        }


    }
}
