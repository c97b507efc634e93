/*
 * Party control bound to a party and its contact details, using the same binding signature as the
 * address-and-contact control.
 */
namespace CYRETIX.Sequoia.Client.Interface.PartyControl
{
    public interface IPartyContactControl : IPartyControl
    {
        void SetBindingSource(IPartyViewObject partyViewObject, IPartyContactDetailsViewObject partyContactDetailsViewObject);
    }
}
