/*
 * Warns when an other-charge amount is zero or negative while the shared air waybill header is a
 * master with FWB sending switched on. The header model is held by reference, so each validation
 * uses its current flags rather than those at construction.
 */
using System.Collections.Generic;
using CYRETIX.Sequoia.Client.Export.AirwayBill.Mvvm.Model;
using CYRETIX.Sequoia.Common.Domain;
using CYRETIX.Sequoia.Common.Domain.Enum;
using CYRETIX.Sequoia.Client.Export.Properties;
using CYRETIX.Sequoia.Controls.Wpf.ToolTipValidation;

namespace CYRETIX.Sequoia.Client.Export.AirwayBill.UiValidationRules
{
    public class OtherChargeAmountCannotBeZeroWhenAirWaybillIsMasterAndSendFwbIsTrueRule : ValidatableRuleBase<OtherChargeModel>
    {
        private readonly AwbHeaderModel m_AwbHeaderModel;

        public OtherChargeAmountCannotBeZeroWhenAirWaybillIsMasterAndSendFwbIsTrueRule(string propertyValidated, AwbHeaderModel awbHeaderModel)
            : base(propertyValidated)
        {
            m_AwbHeaderModel = awbHeaderModel;
        }

        public override IEnumerable<IBrokenRule> DoValidation(OtherChargeModel objectToValidate)
        {
            if (objectToValidate != null)
            {
                // Valid if the header is not a sending master, the amount is unset, or the amount
                // is positive; e.g. a master header with SendFwbMessage true and Amount 0 or -5
                // gives the warning.
                bool isValid =
                    !(m_AwbHeaderModel.SendFwbMessage && m_AwbHeaderModel.AirWaybillType == AirWaybillType.Master) ||
                    objectToValidate.Amount == null
                    || objectToValidate.Amount.Value > 0;

                if (!isValid)
                    yield return
                        MakeResult(Resources.OtherChargeAmountCannotBeZeroWhenAirWaybillIsMasterAndSendFwbIsTrueRuleMessage,
                            ValidationSeverity.Warning);
            }
        }
    }
}
