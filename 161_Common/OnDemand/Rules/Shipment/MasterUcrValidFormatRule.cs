/*
 * Checks a shipment's MasterUcr against a fixed format pattern during edit, commit and send, and
 * reports an error when it does not match. An empty value passes. So does any shipment whose
 * category id is one of two fixed ids. The air category rule also accepts the first of those ids,
 * and the ocean category rule accepts the second.
 */
using System;
using System.Collections.Generic;
using CYRETIX.Sequoia.Common.Domain.Entities.Shipment;
using CYRETIX.Sequoia.Common.Domain.Validation.Properties;

namespace CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.Rules.Shipment
{
    public class MasterUcrValidFormatRule : OnDemandValidationRuleBase<IShipment>
    {
        public override IEnumerable<ValidationType> ValidationTypes
        {
            get
            {
                yield return ValidationType.Edit;
                yield return ValidationType.Commit;
                yield return ValidationType.Send;
            }
        }

        public override ValidationLevel ValidationLevel
        {
            get { return ValidationLevel.Error; }
        }

        public override string ErrorMessage
        {
            get { return Resources.MasterUcrValidFormatRuleErrorMessage; }
        }

        public override bool DoValidation(IShipment objectToValidate, IValidationContext context)
        {
            // A null or empty UCR leaves nothing to check, so the rule passes.
            if (String.IsNullOrEmpty(objectToValidate.MasterUcr))
            {
                return true;
            }

            if (objectToValidate.ShipmentCategory != null)
            {
                if (objectToValidate.ShipmentCategory.Id == new Guid("EC3693BB-28E7-4225-AAD3-9E3F00A616B0") || objectToValidate.ShipmentCategory.Id == new Guid("1DE83673-EC01-4B1B-84B5-9E7600F174EB"))
                {
                    return true;
                }
            }

            // Example: "A:ABC12345678" and "GB/X1" match, while "GB/" fails because one to 32
            // characters must follow it; the pattern lists only uppercase letters.
            return RegexLibrary.TestValid("^(A:([A-Z]{3}|[0-9]{3})[0-9]{8}|C:[A-Z]{3}([A-Z0-9]{3})([A-Z0-9\\-\\(\\)]{0,27})|(GB/[A-Z0-9\\-\\(\\)]{1,32}))$", objectToValidate.MasterUcr);
        }
    }
}
