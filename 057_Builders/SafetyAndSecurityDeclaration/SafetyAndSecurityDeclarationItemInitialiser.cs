/*
 * Builds one safety and security declaration item whose parties are new entities and whose
 * document, container, package and special-mention lists start empty. The declaration initialiser
 * calls it for the first item and sets the item number itself, since this code leaves ItemNumber
 * unset.
 */
namespace CYRETIX.Sequoia.CdsDeclarationBuilderService.SafetyAndSecurityDeclaration
{
    using System.Collections.Generic;
    using System.Reflection;
    using CYRETIX.Common.Logging;
    using CYRETIX.Sequoia.Common.Domain.Entities.Cds.SafetyAndSecurity;
    using CYRETIX.Sequoia.Common.Domain.Factories;

    public class SafetyAndSecurityDeclarationItemInitialiser
    {
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;

        public SafetyAndSecurityDeclarationItemInitialiser(IDomainEntitiesProvider domainEntitiesProvider)
        {
            m_DomainEntitiesProvider = domainEntitiesProvider;
        }

        /// <summary>
        /// Each call creates a new item, and each of its three party roles comes from a separate
        /// CreateSequoiaEntity call, so these parties are not the same objects as the declaration's
        /// own consignor, consignee or notify party.
        /// </summary>
        public ISafetyAndSecurityDeclarationItem CreateInitialisedItem()
        {
            Logger.Debug(x => x.Message("Initialising Safety and security declaration item"));

            var result = m_DomainEntitiesProvider.CreateSequoiaEntity<ISafetyAndSecurityDeclarationItem>();

            result.Consignee = this.InitialiseParty();
            result.Consignor = this.InitialiseParty();
            result.NotifyParty = this.InitialiseParty();
            result.ProducedDocuments = new List<ISafetyAndSecurityDocument>();
            result.Containers = new List<ISafetyAndSecurityContainer>();
            result.Packages = new List<ISafetyAndSecurityPackage>();
            result.SpecialMentions = new List<ISafetyAndSecuritySpecialMention>();

            return result;
        }

        private ISafetyAndSecurityParty InitialiseParty()
        {
            return m_DomainEntitiesProvider.CreateSequoiaEntity<ISafetyAndSecurityParty>();
        }
    }
}
