/*
 * Declares a manager that validates and saves a template, takes a save-as flag, and returns a
 * bool.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Ics;

namespace CYRETIX.Sequoia.Client.Ics.TemplateManagers
{
    public interface ISaveIcsDeclarationTemplateManager
    {
        bool ValidateAndSaveTemplate(IIcsDeclarationTemplate icsDeclarationTemplate, bool isSaveAs);
    }
}
