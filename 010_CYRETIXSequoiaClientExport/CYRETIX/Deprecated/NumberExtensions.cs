// Written for the build: the amount helper the air waybill view model (AirWaybillViewModel) reads its totals through: an amount
// of nought is left empty on the waybill.
namespace CYRETIX.Deprecated
{
    internal static class NumberExtensions
    {
        public static decimal? NullIfZero(this decimal value)
        {
            return value == 0m ? (decimal?)null : value;
        }

        public static decimal? NullIfZero(this decimal? value)
        {
            return value == 0m ? null : value;
        }
    }
}
