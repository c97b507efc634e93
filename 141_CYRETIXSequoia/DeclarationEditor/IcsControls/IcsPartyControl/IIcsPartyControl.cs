/*
 * Declares a party control with a settable presenter, a caption and a read-only flag. Its methods
 * bind a party view object, host a grid, apply masks, and adjust the layout or hide the party type
 * control.
 */
using System.ComponentModel;
using CYRETIX.Sequoia.Client.Ics.DeclarationEditor.ViewObjects;

namespace CYRETIX.Sequoia.Client.Ics.DeclarationEditor.IcsControls.IcsPartyControl
{
    public interface IIcsPartyControl
    {
        IIcsPartyLookupPresenter Presenter { get; set; }

        #region Expose UI

        /// <summary>
        /// Category and Description group and explain this property in the Windows Forms designer's
        /// property grid.
        /// </summary>
        [Category("CYRETIX Ics Declaration Properties")]
        [Description("Set this property to define the caption of the control.\nUse text such as 'Declarant [14]'.")]
        string PartyTypeCaption { get; set; }

        bool ReadOnly { get; set; }

        #endregion Expose UI

        bool Validate();

        void HostClosed();

        void SetMaskOnEditControls(PartyControlMaskArgs args);

        void OverrideWidthOfPartyDescriptionColumn(int width);

        void SetBindingSource(IcsPartyViewObject partyViewObject);

        void SetGrid(object gridToHost);

        void HidePartyTypeControl();
    }
}
