/*
 * Base for party controls, each linked to a lookup presenter. The designer attributes place
 * PartyTypeCaption in its own property grid category with help text. Controls also take read-only,
 * optional, input mask and column width settings, and they validate themselves.
 */
using System.ComponentModel;

namespace CYRETIX.Sequoia.Client.Interface.PartyControl
{
    public interface IPartyControl
    {
        IPartyLookupPresenter Presenter { get; set; }

        [Category("CYRETIX CDS Declaration Properties")]
        [Description("Set this property to define the caption of the control.\nUse text such as 'Declarant [14]'.")]
        string PartyTypeCaption { get; set; }

        bool ReadOnly { get; set; }

        bool Validate();

        void HostClosed();

        void ToggleOptionalState(bool isOptional);

        void SetMaskOnEditControls(PartyControlMaskArgs args);

        void OverrideWidthOfPartyDescriptionColumn(int width);
    }
}
