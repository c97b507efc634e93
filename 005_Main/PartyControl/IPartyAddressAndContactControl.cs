/*
 * Party control that binds both a party's address and its contact details.
 */
namespace CYRETIX.Sequoia.Client.Interface.PartyControl
{
    public interface IPartyAddressAndContactControl : IPartyControl
    {
        void SetBindingSource(IPartyViewObject partyViewObject, IPartyContactDetailsViewObject partyContactDetailsViewObject);
    }
}
