/*
 * Lists party kinds with fixed values 0 to 7. None is 0, so an unset IcsPartyType field defaults
 * to None.
 */
namespace CYRETIX.Sequoia.Client.Ics.DeclarationEditor.IcsControls.IcsPartyControl
{
    public enum IcsPartyType
    {
        None = 0,

        Consignor = 1,
        Consignee = 2,
        Declarant = 3,
        Representative = 4,
        Buyer = 5,
        Seller = 6,
        Carrier = 7
    }
}
