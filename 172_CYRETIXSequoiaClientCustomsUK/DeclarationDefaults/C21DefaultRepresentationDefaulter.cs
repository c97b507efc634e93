using System.ComponentModel;
using CYRETIX.Common;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.Customs.UK.DeclarationPartyManagement;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;

namespace CYRETIX.Sequoia.Client.Customs.UK.DeclarationDefaults
{
    /// <summary>
    /// Determines the default Representation for the declaration.
    /// </summary>
    public class C21DefaultRepresentationDefaulter : IC21DeclarationPartyManager
    {
        private C21Declaration m_Declaration;

        /// <summary>
        /// Gets or sets the persistence controller.
        /// </summary>
        /// <value>
        /// The persistence controller.
        /// </value>
        public IPersistenceController PersistenceController { get; set; }

        /// <summary>
        /// Manages the declaration and calls back when the account has changed.
        /// </summary> 
        /// <param name="declaration">The declaration.</param>
        public void ManageDeclaration(C21Declaration declaration)
        {
            m_Declaration = declaration;

            m_Declaration.ConsigneeParty.PropertyChanged += OnDeclarationPartyChanged;
            m_Declaration.ConsignorParty.PropertyChanged += OnDeclarationPartyChanged;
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
            m_Declaration.ConsigneeParty.PropertyChanged -= OnDeclarationPartyChanged;
            m_Declaration.ConsignorParty.PropertyChanged -= OnDeclarationPartyChanged;
        }


        /// <summary>
        /// Called when [declaration party changed].
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="PropertyChangedEventArgs"/> instance containing the event data.</param>
        private void OnDeclarationPartyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (sender is ConsigneeParty)
            {
                if (e.PropertyName == Utilities.GetMemberName<ConsigneeParty>(x => x.AccountID))
                {
                    ProcessConsigneeUpdate((sender as ConsigneeParty).Account);
                    return;
                }
            }

            if (sender is ConsignorParty)
            {
                if (e.PropertyName == Utilities.GetMemberName<ConsignorParty>(x => x.AccountID))
                {
                    ProcessConsignorUpdate((sender as ConsignorParty).Account);
                }
            }
        }

        /// <summary>
        /// Processes the consignor update.
        /// </summary>
        /// <param name="account">The account.</param>
        private void ProcessConsignorUpdate(Account account)
        {
            if (!DefaultRepresentationExists(account))
            {
                return;
            }

            if (m_Declaration.DeclarationType.IsExport)
            {
                m_Declaration.Representation = account.DeclarationDefaults.Representation;
            }
        }

        /// <summary>
        /// Processes the consignee update.
        /// </summary>
        /// <param name="account">The account.</param>
        private void ProcessConsigneeUpdate(Account account)
        {
            if (!DefaultRepresentationExists(account))
            {
                return;
            }

            if (m_Declaration.DeclarationType.IsImport)
            {
                m_Declaration.Representation = account.DeclarationDefaults.Representation;
            }
        }

        /// <summary>
        /// Checks the default representation from account.
        /// </summary>
        /// <param name="account">The account.</param>
        /// <returns></returns>
        private static bool DefaultRepresentationExists(Account account)
        {
            if (account.IsBusinessObjectNull())
            {
                return false;
            }

            if (account.DeclarationDefaults.IsBusinessObjectNull())
            {
                return false;
            }

            if (account.DeclarationDefaults.Representation.IsBusinessObjectNull())
            {
                return false;
            }

            return true;
        }
    }
}
