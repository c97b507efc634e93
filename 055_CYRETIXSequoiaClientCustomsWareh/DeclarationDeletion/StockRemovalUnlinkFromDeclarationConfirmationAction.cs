using System.Linq;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.CustomsWarehousing.Properties;
using CYRETIX.Sequoia.Client.Interface.Constants;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Client.Service.Contracts;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.CustomsWarehousingService;
using FensaFen.Util;

namespace CYRETIX.Sequoia.Client.CustomsWarehousing.DeclarationDeletion
{
    public class StockRemovalUnlinkFromDeclarationConfirmationAction : IActionToConfirm
    {
        private readonly IMessageBoxService m_MessageBoxService;
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
        private ICustomsWarehousingServiceClient m_WarehouseServiceClient;

        public string Uri
        {
            get { return "confirm://deleteDeclaration"; }
        }

        public int ActionOrder 
        {
            get { return 100; }
        }

        public StockRemovalUnlinkFromDeclarationConfirmationAction(IMessageBoxService messageBoxService, IServiceClientFactory serviceClientFactory,
            IDomainEntitiesProvider domainEntitiesProvider)
        {
            m_MessageBoxService = messageBoxService;
            m_WarehouseServiceClient = serviceClientFactory.GetServiceClient<ICustomsWarehousingServiceClient>();
            m_DomainEntitiesProvider = domainEntitiesProvider;
        }

        public bool Confirm(object parameter)
        {
            Declaration declarationToDelete = parameter as Declaration;

            // A parameter that isn't a Declaration becomes null through the as cast and reaches
            // this check, which alerts the user and refuses the delete.
            if (declarationToDelete.IsBusinessObjectNull())
            {
                m_MessageBoxService.Alert(Resources.DeleteDeclarationTitle, Resources.CannotDeleteDeclarationMessage, Resources.UnknownDeclarationObjectMessage);
                return false;
            }

            if (declarationToDelete.DeclarationType != DeclarationTypeDataRow.IFW(declarationToDelete.PersistenceManager)
                 && declarationToDelete.DeclarationType != DeclarationTypeDataRow.ISW(declarationToDelete.PersistenceManager))
            {
                return true;
            }

            // The service takes an entity identifier rather than the declaration, so one is
            // created and given the declaration's ID.
            var declarationToRemove = m_DomainEntitiesProvider.CreateSequoiaEntity<IEntityIdentifier>();
            declarationToRemove.Id = declarationToDelete.DeclarationID;
            var stockRecord = m_WarehouseServiceClient.GetRemovalsAssociatedToDeclaration(declarationToRemove);

            // Removals from all stock items are flattened into one list. With no stock record or
            // no removals there is nothing to unlink, so no question is asked.
            if (stockRecord == null
                || !stockRecord.StockItems.SelectMany(x => x.StockRemovals).ToList().Any())
            {
                return true;
            }

            // Only a Yes answer confirms; any other answer keeps the declaration.
            var answer = m_MessageBoxService.PromptQuestion(Resources.DeleteDeclarationCaption, Resources.UnlinkRemovalsFromDeclarationQuestion,
                Resources.DeleteDeclarationWithRemovalsExplanation, false);

            return answer == PromptQuestionResult.Yes;
        }
    }
}
