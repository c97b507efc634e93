/*
 * Lists three associated entity kinds; without explicit values, Shipment is 0, Job 1 and
 * Declaration 2.
 */
namespace CYRETIX.Sequoia.CtcBuilderService
{
    public enum AssociatedEntityType
    {
        Shipment,
        Job,
        Declaration
    }
}
