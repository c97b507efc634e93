/*
 * Contract whose Manage takes a declaration view object and whose TearDown takes no arguments.
 */
namespace CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.Contracts
{
    using ViewObjects;

    public interface ICdsValueBuildUpManager
    {
        void Manage(CdsDeclarationViewObject viewObject);

        void TearDown();
    }
}
