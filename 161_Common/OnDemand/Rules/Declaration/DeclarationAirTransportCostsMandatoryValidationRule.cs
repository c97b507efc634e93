/*
 * Warns during Edit, Commit and Send validation when a declaration of type IFD, IFW, ISD, ISW or
 * SFD, with border transport mode 4, has a freight charge currency and amount but no air transport
 * costs. Each condition is checked in turn, and any missing or non-matching one passes the
 * declaration, so the warning fires only when all of them hold.
 * DeclarationAirportOfLoadingMandatoryValidationRule uses the same chain of checks but tests
 * ForeignAirport instead.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CYRETIX.Sequoia.Common.Domain.Entities.Declaration;
using CYRETIX.Sequoia.Common.Domain.Validation.Properties;

namespace CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.Rules.Declaration
{
    public class DeclarationAirTransportCostsMandatoryValidationRule : OnDemandValidationRuleBase<IGbDeclaration>
    {
        #region IValidationRule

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
            get { return ValidationLevel.Warn; }
        }

        public override string ErrorMessage
        {
            get { return Resources.DeclarationAirTransportCostsMandatoryValidationRuleErrorMessage; }
        }

        public override bool DoValidation(IGbDeclaration objectToValidate, IValidationContext context)
        {
            if (objectToValidate.DeclarationType == null) return true;
            if (!new[] {"IFD", "IFW", "ISD", "ISW", "SFD"}.Contains(objectToValidate.DeclarationType.Code,
                                                                    StringComparer.CurrentCultureIgnoreCase)) return true;

            if (objectToValidate.TransportModeAtBorder == null) return true;
            // TransportModeAtBorder.Code is compared without a null check, so a mode object that
            // is present must carry a code here.
            if (!objectToValidate.TransportModeAtBorder.Code.Equals("4", StringComparison.CurrentCultureIgnoreCase)) return true;

            if (objectToValidate.ValueBuildUp == null) return true;
            if (objectToValidate.ValueBuildUp.FreightChargeCurrency == null) return true;
            if (objectToValidate.ValueBuildUp.FreightChargeAmount == null) return true;

            return objectToValidate.ValueBuildUp.AirTransportCosts != null;
        }

        #endregion
    }
}
