/*
 * Builder contract that turns a CDS declaration into its editor view object and a declaration
 * template into a template view object.
 */
namespace CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.ViewObjectBuilder
{
    using ViewObjects;

    using Common.Domain.Entities.Cds;

    using TemplateEditor;

    public interface ICdsDeclarationViewObjectBuilder
    {
        CdsDeclarationViewObject CreateViewObject(ICdsDeclaration cdsDeclaration);
        CdsDeclarationTemplateViewObject CreateTemplateViewObject(ICdsDeclarationTemplate cdsDeclaration);
    }
}
