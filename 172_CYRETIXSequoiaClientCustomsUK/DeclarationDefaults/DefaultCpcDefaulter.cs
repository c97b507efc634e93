using System.ComponentModel;
using CYRETIX.Common;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.Customs.UK.DeclarationPartyManagement;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Server.Client.DeclarationService;

namespace CYRETIX.Sequoia.Client.Customs.UK.DeclarationDefaults
{
    /// <summary>
    /// Defaults the CPC code from account.
    /// </summary>
    public class DefaultCpcDefaulter : IDeclarationPartyManager
    {
        private readonly IDeclarationServiceClient m_DeclarationServiceClient;
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
        private Declaration m_Declaration;

        /// <summary>
        /// Gets or sets the persistence controller.
        /// </summary>
        /// <value>
        /// The persistence controller.
        /// </value>
        public IPersistenceController PersistenceController { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="DefaultCpcDefaulter"/> class.
        /// </summary>
        /// <param name="declarationServiceClient">The declaration service client.</param>
        /// <param name="domainEntitiesProvider">The domain entities provider.</param>
        public DefaultCpcDefaulter(IDeclarationServiceClient declarationServiceClient, IDomainEntitiesProvider domainEntitiesProvider)
        {
            m_DeclarationServiceClient = declarationServiceClient;
            m_DomainEntitiesProvider = domainEntitiesProvider;
        }

        /// <summary>
        /// Manages the declaration and calls back when the account has changed.
        /// </summary>
        /// <param name="declaration">The declaration.</param>
        public void ManageDeclaration(Declaration declaration)
        {
            m_Declaration = declaration;

            m_Declaration.SadHeader.ConsigneeParty.PropertyChanged += OnDeclarationPartyChanged;
            m_Declaration.SadHeader.ConsignorParty.PropertyChanged += OnDeclarationPartyChanged;
        }

        /// <summary>
        /// Called when the Party is initialised.
        /// </summary>
        /// <param name="account">The account.</param>
        public void PartyChanged(Account account)
        {
        }

        /// <summary>
        /// Unbinds events for the declaration manager.
        /// </summary>
        public void UnbindEvents()
        {
            m_Declaration.SadHeader.ConsigneeParty.PropertyChanged -= OnDeclarationPartyChanged;
            m_Declaration.SadHeader.ConsignorParty.PropertyChanged -= OnDeclarationPartyChanged;
        }

        /// <summary>
        /// Called when [declaration party changed].
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.ComponentModel.PropertyChangedEventArgs"/> instance containing the event data.</param>
        private void OnDeclarationPartyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (m_Declaration.DeclarationType.IsImport &&
                sender is ConsigneeParty)
            {
                if (e.PropertyName == Utilities.GetMemberName<ConsigneeParty>(x => x.AccountID))
                {
                    ProcessAccountUpdate((sender as ConsigneeParty).Account);
                }
            }

            if (m_Declaration.DeclarationType.IsExport &&
                sender is ConsignorParty)
            {
                if (e.PropertyName == Utilities.GetMemberName<ConsignorParty>(x => x.AccountID))
                {
                    ProcessAccountUpdate((sender as ConsignorParty).Account);
                }
            }
        }

        /// <summary>
        /// Processes the account update.
        /// </summary>
        /// <param name="account">The account.</param>
        private void ProcessAccountUpdate(Account account)
        {
            CpcCodeDefaulter.SetDeclarationItemCpcCodeDefault(
                m_Declaration.SadHeader.DeclarationItems[0], account,
                m_DeclarationServiceClient, m_DomainEntitiesProvider);
        }
    }
}
