/*
 * Maps charge declarations onto a ChargeDeclarationsSegment, turning boolean indicators into
 * ChargeIndicator values.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Shipment;
using CYRETIX.Sequoia.EdiMessages.CargoImp.Fhl;

namespace CYRETIX.Sequoia.EdiMessages.Populators.Edifact.CargoImp.Cimfhl
{
    public class FhlCdlPopulator
    {
        internal void PopulateMessage(ChargeDeclarationsSegment segment, IFhlChargeDeclarations chargeDeclarations)
        {
            // With no declarations the segment is left exactly as it was.
            if (chargeDeclarations == null)
            {
                return;
            }

            segment.IsoCurrencyCode = chargeDeclarations.CurrencyCode;
            // True maps to Prepaid and false to Collect; the same mapping is used for other
            // charges.
            segment.WeightCharges = chargeDeclarations.WeightValuationIndicator
                                        ? ChargeIndicator.Prepaid
                                        : ChargeIndicator.Collect;
            segment.OtherCharges = chargeDeclarations.OtherChargesIndicator ? ChargeIndicator.Prepaid : ChargeIndicator.Collect;
            segment.ValueForCarriage = chargeDeclarations.ValueForCarriage;
            segment.ValueForCustoms = chargeDeclarations.ValueForCustoms;
            // The source's insurance amount fills the segment's ValueForInsurance.
            segment.ValueForInsurance = chargeDeclarations.AmountOfInsurance;
        }
    }
}
