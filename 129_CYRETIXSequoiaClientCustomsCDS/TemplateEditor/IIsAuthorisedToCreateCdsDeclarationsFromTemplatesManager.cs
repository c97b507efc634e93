namespace CYRETIX.Sequoia.Client.Customs.CDS.TemplateEditor
{
    public interface IIsAuthorisedToCreateCdsDeclarationsFromTemplatesManager
    {
        /// <summary>
        /// Indicates whether the user is licensed and authorised
        /// to create CDS declarations from templates.
        /// </summary>
        bool IsAuthorisedToCreateCdsDeclarationFromTemplate();
    }
}
