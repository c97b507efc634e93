/*
 * Drives a party control and, through its base interfaces, is also toggleable, taggable and
 * conditional. One SetBindingSource overload binds only the party; the other also binds contact
 * details and a PartyControlType. SetAddToCrmFunction takes a party-to-party function, and
 * IAddAccountToCrm.AddAccountToCrm matches that shape, so it can be passed as a method group.
 * Masks and field lengths arrive as argument objects.
 */
using System;
using CYRETIX.Sequoia.Client.Interface.CdsLists;
using CYRETIX.Sequoia.Client.Interface.ConditionalControl;
using CYRETIX.Sequoia.Client.Interface.TagableControl;
using CYRETIX.Sequoia.Composite.WinForms.Events;

namespace CYRETIX.Sequoia.Client.Interface.PartyControl
{
    public interface IPartyPresenter : ICdsToggleableControl, ITagableControl, IConditionalControl
    {
        ICommand ClearDetailsCommand { get; }
        
        IPartyControl View { get; }

        ICommand LookupAccountCommand { get; set; }

        ICommand AddToCrmCommand { get; }

        void SetBindingSource(IPartyViewObject viewObject);

        void SetAddToCrmFunction(Func<IPartyViewObject, IPartyViewObject> addToCrmDelegate);

        void SetBindingSource(IPartyViewObject viewObject, IPartyContactDetailsViewObject contactDetailsViewObject, PartyControlType partyControlType);

        void SetPartyType(string caption, string tag);

        void SetReadOnly(bool readOnly);

        void SetMaskOnView(PartyControlMaskArgs args);

        void SetFieldLengthOnProperties(PartyControlFieldLengthArgs args);

        void OverrideWidthOfPartyDescriptionColumn(int width);
    }
}
