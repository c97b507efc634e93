/*
 * Kinds of reference number, valued 0 to 4, with Delivery as the default.
 */
namespace CYRETIX.Sequoia.BusinessObjectModel
{
    public enum ReferenceNumberType
    {
        Delivery = 0,
        Receipt = 1,
        ReleaseNote = 2,
        Shipment = 3,
        Consolidation = 4
    }
}
