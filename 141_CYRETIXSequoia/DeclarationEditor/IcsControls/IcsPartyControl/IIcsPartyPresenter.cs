/*
 * Declares the base party presenter. It binds or rebinds a party view object, sets the caption,
 * masks and field lengths, hides the party type control, and exposes contact and clear commands.
 */
using CYRETIX.Sequoia.Client.Ics.DeclarationEditor.ViewObjects;
using CYRETIX.Sequoia.Composite.WinForms.Events;

namespace CYRETIX.Sequoia.Client.Ics.DeclarationEditor.IcsControls.IcsPartyControl
{
    public interface IIcsPartyPresenter
    {
        ICommand ClearDetailsCommand { get; }

        IIcsPartyControl View { get; }

        #region Expose Commands

        /// <summary>
        /// Unlike the other commands, LookupAccountCommand has a setter, so a caller can replace it
        /// after construction.
        /// </summary>
        ICommand LookupAccountCommand { get; set; }

        ICommand DeleteContactCommand { get; }

        ICommand AddContactCommand { get; }

        #endregion

        void SetBindingSource(IcsPartyViewObject viewObject);

        void ResetBindingSource(IcsPartyViewObject viewObject);

        void SetPartyCaption(string caption);

        void SetMaskOnView(PartyControlMaskArgs args);

        void HidePartyTypeControl();

        void SetFieldLengthOnProperties(PartyControlFieldLengthArgs args);
    }
}
