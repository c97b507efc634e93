/*
 * Meets the editor interface's validation contract by reusing base-class validation.
 */
namespace CYRETIX.Sequoia.Client.Ncts.DeclarationEditor
{
    public partial class NctsDeclarationEditorView
    {
        /// <summary>
        /// Explicit implementation, so it is callable only through the interface type.
        /// </summary>
        bool CYRETIX.Sequoia.Client.Ncts.DeclarationEditor.INctsDeclarationEditorView.Validate()
        {
            return base.Validate();
        }
    }
}
