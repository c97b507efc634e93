/*
 * Lists three transport modes, numbered by default as Air 0, Ocean 1, Road 2.
 */
namespace CYRETIX.Sequoia.Client.Export.ShipmentMainPage
{
    public enum ShipmentTypeEnum
    {
        Air,
        Ocean,
        Road
    }
}
