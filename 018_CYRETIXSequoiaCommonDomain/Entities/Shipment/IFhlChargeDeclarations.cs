/*
 * Charge declarations for an FHL manifest: a currency code, two indicator flags, and three
 * optional amounts where null means no amount is held.
 */
using CYRETIX.Sequoia.Common.Domain.Events;

namespace CYRETIX.Sequoia.Common.Domain.Entities.Shipment
{
    public interface IFhlChargeDeclarations : ISequoiaEntity, IUniqueIdentifier
    {
        string CurrencyCode { get; set; }

        bool WeightValuationIndicator { get; set; }

        bool OtherChargesIndicator { get; set; }

        decimal? ValueForCarriage { get; set; }

        decimal? ValueForCustoms { get; set; }
          
        decimal? AmountOfInsurance { get; set; }
    }
}
