/*
 * Declares a declaration editor that opens from an untyped argument and lists the declaration
 * types it handles.
 */
using CYRETIX.Sequoia.BusinessObjectModel;
using System.Windows.Forms;

namespace CYRETIX.Sequoia.Client.Customs.UK
{
    public interface IDeclarationEditor
    {
        void Open(object openArgument);

        string[] DeclarationTypes { get; }
    }
}
