// Written for the build: the check the declaration editors resolve from the container and run before they send a declaration; no
// file of the first commit holds it. An import declaration that is not linked to an agent inventory record (the goods' arrival) is
// sent only when the user confirms it; any other declaration passes.
namespace CYRETIX.Sequoia.Client.Customs.UK
{
    using CYRETIX.Sequoia.BusinessObjectModel;
    using CYRETIX.Sequoia.Client.Customs.UK.Properties;
    using CYRETIX.Sequoia.Client.Interface.Services;

    public class DeclarationSendChecker
    {
        private readonly IMessageBoxService m_MessageBoxService;

        public DeclarationSendChecker(IMessageBoxService messageBoxService)
        {
            m_MessageBoxService = messageBoxService;
        }

        public bool CheckUserWantsToSendNonInventoryLinkedImportDeclaration(Declaration declaration)
        {
            if (declaration.DeclarationType.IsBusinessObjectNull() || !declaration.DeclarationType.IsImport || declaration.AgentInventory.IsBusinessObjectNotNull())
            {
                return true;
            }

            return m_MessageBoxService.PromptQuestion(
                       Resources.NonInventoryLinkedImportDeclarationSendCaption,
                       Resources.NonInventoryLinkedImportDeclarationSendQuestion,
                       Resources.NonInventoryLinkedImportDeclarationSendDetail) == PromptQuestionResult.Yes;
        }
    }
}
