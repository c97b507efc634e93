/*
 * Single call that takes a declaration template and an isSaveAs flag and returns a bool outcome.
 */
namespace CYRETIX.Sequoia.Client.Ctc.TemplateManagers
{
    using CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Declaration;

    public interface ISaveCtcDeclarationTemplateManager
    {
        bool ValidateAndSaveTemplate(ICtcDeclarationTemplate ctcDeclarationTemplate, bool isSaveAs);
    }
}
