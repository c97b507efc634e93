/*
 * Lists the two modes of the product editor view: creating a new product or editing an existing
 * one.
 */
namespace CYRETIX.Sequoia.Client.Crm.Editors
{
    public enum ProductEditorViewMode
    {
        Creating,
        Editing
    }
}
