/*
 * Holds the description, title and caption texts shown by a validation dialog.
 */
namespace CYRETIX.Sequoia.Client.Ctc.DeclarationEditor.Contracts
{
    public class ValidationDialogArgs
    {
        public string Description { get; set; }

        public string Title { get; set; }

        public string Caption { get; set; }
    }
}
