/*
 * Party control bound to the address alone, with a toggle for showing the add-to-CRM button.
 */
namespace CYRETIX.Sequoia.Client.Interface.PartyControl
{
    public interface IPartyAddressControl : IPartyControl
    {
        void SetBindingSource(IPartyViewObject partyViewObject);

        void ToggleAddToCrmButtonVisible(bool isVisible);
    }
}
