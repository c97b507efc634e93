/*
 * Lists seventeen CCSUK code kinds with explicit values from None at 0 to Truck at 16, so each
 * stored number keeps its meaning.
 */
namespace CYRETIX.Sequoia.Common.Domain.Enum
{
    public enum CcsukCodeType
    {
        None = 0,
        Import = 1,
        Export = 2,
        Shed = 3,
        Carrier = 4,
        Customs = 5,
        Ccsuk = 6,
        Cns = 7,
        Mcp = 8,
        Dep = 9,
        Fallback = 10,
        Ncts = 11,
        NctsCustoms = 12,
        Drabenix = 13,
        Bags = 14,
        Carton = 15,
        Truck = 16

    }
}
