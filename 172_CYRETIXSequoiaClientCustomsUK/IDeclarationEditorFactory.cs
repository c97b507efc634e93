/*
 * Declares a factory that returns a declaration editor chosen from an untyped parameter.
 */
namespace CYRETIX.Sequoia.Client.Customs.UK
{
    public interface IDeclarationEditorFactory
    {
        IDeclarationEditor GetEditor(object parameter);
    }
}
