// Written for the build: SafetyAndSecurityDeclarationItemPresenter asks the party presenter factory for a party presenter by
// party and caption with addPartyToCrm: only; this is IPartyPresenterFactory.CreatePartyPresenter in that form (no box tag,
// editable).
using System;
using CYRETIX.Sequoia.Client.Interface.PartyControl;

namespace CYRETIX.Sequoia.Client.Customs.CDS
{
    public static class PartyPresenterFactoryExtensions
    {
        public static IPartyPresenter CreatePartyPresenter(this IPartyPresenterFactory factory, IPartyViewObject partyViewObject, string partyCaption,
                                                           Func<IPartyViewObject, IPartyViewObject> addPartyToCrm)
        {
            return factory.CreatePartyPresenter(partyViewObject, partyCaption, null, false, addPartyToCrm);
        }
    }
}
