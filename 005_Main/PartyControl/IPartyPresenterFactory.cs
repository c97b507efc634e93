/*
 * Creates party presenters in three shapes: party only, party with contact details, and party with
 * address and contact details. Each takes a caption, a tag and a read-only flag. Only the first
 * also takes an add-to-CRM function.
 */
using System;

namespace CYRETIX.Sequoia.Client.Interface.PartyControl
{
    public interface IPartyPresenterFactory
    {
        IPartyPresenter CreatePartyPresenter(IPartyViewObject partyViewObject, string partyCaption, string tag, bool readOnly, Func<IPartyViewObject, IPartyViewObject> addToCrmDelegate);

        IPartyPresenter CreatePartyContactDetailsPresenter(IPartyViewObject partyViewObject, IPartyContactDetailsViewObject partyContactDetailsViewObject, string partyCaption, string tag, bool readOnly);

        IPartyPresenter CreatePartyAddressAndContactDetailsPresenter(IPartyViewObject bindingSource, IPartyContactDetailsViewObject partyContactDetailsViewObject, string partyCaption, string tag, bool readOnly);
    }
}
