/*
 * Declares an editable party control that works with INctsEditablePartyPresenter. It takes a
 * binding source together with a persistence controller, a caption and a read-only flag, validates
 * its content and is told when its host closes.
 */
using System.ComponentModel;
using System.Windows.Forms;
using CYRETIX.Sequoia.Client.Infrastructure.Devforce.Enums;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;

namespace CYRETIX.Sequoia.Client.Ncts.DeclarationParty
{
    public interface INctsEditablePartyControl
    {
        INctsEditablePartyPresenter Presenter { get; set; }

        [Category("CYRETIX Declaration Properties")]
        [Description("Set this property to define the caption of the control.\nUse text such as 'Declarant [14]'.")]
        string PartyTypeCaption { get; set; }

        bool ReadOnly { get; set; }

        void SetBindingSource(BindingSource bindingSource, IPersistenceController persistenceController);
        /// <summary>
        /// Sets the add-to-Crm button to the state named by the given ToggleAddToCrmEnum value.
        /// </summary>
        void ToggleAddToCrm(ToggleAddToCrmEnum switchButton);
        bool Validate();
        void HostClosed();
    }
}
