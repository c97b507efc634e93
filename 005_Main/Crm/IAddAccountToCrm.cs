/*
 * Takes a party view object, adds it to CRM and returns a party view object.
 */
using CYRETIX.Sequoia.Client.Interface.PartyControl;

namespace CYRETIX.Sequoia.Client.Interface.Crm
{
    public interface IAddAccountToCrm
    {
        IPartyViewObject AddAccountToCrm(IPartyViewObject partyViewObject);
    }
}
