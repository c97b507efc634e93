/*
 * Declares one call that validates and saves a CDS template and returns saved-template metadata.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;

namespace CYRETIX.Sequoia.Client.Customs.CDS.TemplateManagers
{
    public interface ISaveCdsDeclarationTemplateManager
    {
        SavedTemplateMetaData ValidateAndSaveTemplate(ICdsDeclarationTemplate cdsDeclarationTemplate);
    }
}
