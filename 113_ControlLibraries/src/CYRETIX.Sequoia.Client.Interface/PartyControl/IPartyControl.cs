/*
 * Lets callers trigger a party control's validation without its concrete type.
 */
namespace CYRETIX.Sequoia.Client.Interface.PartyControl
{
    public interface IPartyControl
    {
        bool Validate();
    }
}
