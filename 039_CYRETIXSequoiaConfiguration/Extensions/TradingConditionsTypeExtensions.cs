/*
 * Converts each trading conditions type to a fixed Guid and back, so the two methods are inverses
 * for Ocean and Air. Any other enum value or Guid raises an ArgumentException.
 */
using System;
using CYRETIX.Sequoia.Common.Domain.Enum;

namespace CYRETIX.Sequoia.Configuration.Transportation.DataProvider.PetaPoco.Extensions
{
    /// <summary>
    /// Provides extra functionality for trading conditions type.
    /// </summary>
    internal static class TradingConditionsTypeExtensions
    {
        /// <summary>
        /// The Guid literals here must stay identical to those in ToTradingConditionsType, or a
        /// type converted to an id and back would fail.
        /// </summary>
        internal static Guid ToId(this TradingConditionsType tradingConditionsType)
        {
            switch (tradingConditionsType)
            {
                case TradingConditionsType.Ocean:
                    return new Guid("f8928763-550d-47da-bcd1-a52100ec3d55");
                case TradingConditionsType.Air:
                    return new Guid("5dd367b5-3722-4ade-9161-a52100ec6395");
                // Any value other than Ocean or Air lands here, including an integer cast to the
                // enum.
                default:
                    throw new ArgumentException("tradingConditionsType");
            }
        }

        internal static TradingConditionsType ToTradingConditionsType(this Guid tradingConditionsTypeId)
        {
            if (tradingConditionsTypeId.Equals(new Guid("f8928763-550d-47da-bcd1-a52100ec3d55")))
            {
                return TradingConditionsType.Ocean;
            }

            if (tradingConditionsTypeId.Equals(new Guid("5dd367b5-3722-4ade-9161-a52100ec6395")))
            {
                return TradingConditionsType.Air;
            }

            // Every Guid not matching either literal ends here, Guid.Empty included.
            throw new ArgumentException("tradingConditionsTypeId");
        }
    }
}
