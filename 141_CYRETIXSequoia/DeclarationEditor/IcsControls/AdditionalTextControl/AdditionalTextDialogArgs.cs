/*
 * Settings for the additional-text dialog: its caption and an optional maximum text length.
 */
namespace CYRETIX.Sequoia.Client.Ics.DeclarationEditor.IcsControls.AdditionalTextControl
{
    public class AdditionalTextDialogArgs
    {
        public string DialogCaption { get; set; }

        public int? MaxTextLength { get; set; }
    }
}
