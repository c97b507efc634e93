/*
 * Keeps a declaration's dispatch and destination countries in step with the default country of the
 * accounts chosen for its consignor and consignee. ManageDeclaration stores the declaration and
 * subscribes to PropertyChanged on both parties. Each AccountID change goes to a per-party handler
 * that copies the account's default country onto the SAD header. UnbindEvents removes the same two
 * subscriptions and reads the stored declaration, so it needs ManageDeclaration to have run first.
 */
using System.ComponentModel;
using System.Linq.Expressions;
using CYRETIX.Common;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.Customs.UK.DeclarationPartyManagement;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;

namespace CYRETIX.Sequoia.Client.Customs.UK.DeclarationDefaults
{
    public class DefaultCountryDefaulter : IDeclarationPartyManager
    {
        private Declaration m_Declaration;

        public IPersistenceController PersistenceController { get; set; }

        public void ManageDeclaration(Declaration declaration)
        {
            m_Declaration = declaration;
            m_Declaration.SadHeader.ConsigneeParty.PropertyChanged += OnDeclarationPartyChanged;
            m_Declaration.SadHeader.ConsignorParty.PropertyChanged += OnDeclarationPartyChanged;
        }

        /// <summary>
        /// Does nothing; this class reacts only to the party PropertyChanged events subscribed in
        /// ManageDeclaration.
        /// </summary>
        public void PartyChanged(Account account)
        {
        }

        public void UnbindEvents()
        {
            m_Declaration.SadHeader.ConsigneeParty.PropertyChanged -= OnDeclarationPartyChanged;
            m_Declaration.SadHeader.ConsignorParty.PropertyChanged -= OnDeclarationPartyChanged;
        }

        /// <summary>
        /// Only an AccountID change counts; other property names on either party, and senders of
        /// any other type, are ignored.
        /// </summary>
        private void OnDeclarationPartyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (sender is ConsigneeParty)
            {
                if (e.PropertyName == Utilities.GetMemberName<ConsigneeParty>(x => x.AccountID))
                    ProcessConsigneeUpdate((sender as ConsigneeParty).Account);
            }
            else
            {
                if (!(sender is ConsignorParty))
                    return;
                if (e.PropertyName == Utilities.GetMemberName<ConsignorParty>(x => x.AccountID))
                    ProcessConsignorUpdate((sender as ConsignorParty).Account);
            }
        }

        /// <summary>
        /// Applies to any declaration type; if the account has no default country, the current
        /// dispatch country is left as it is, not cleared.
        /// </summary>
        private void ProcessConsignorUpdate(Account account)
        {
            if (!DefaultCountryExists(account))
                return;
            m_Declaration.SadHeader.DispatchCountry = account.DeclarationDefaults.Country;
        }

        private void ProcessConsigneeUpdate(Account account)
        {
            if (!DefaultCountryExists(account))
                return;
            // Destination is defaulted only for export declarations; for imports a consignee
            // change leaves it alone.
            if (m_Declaration.DeclarationType.IsExport)
                m_Declaration.SadHeader.DestinationCountry = account.DeclarationDefaults.Country;
        }

        /// <summary>
        /// The checks run in order, so each one runs only after the object before it is known to
        /// exist; all three must be present.
        /// </summary>
        private static bool DefaultCountryExists(Account account)
        {
            return !account.IsBusinessObjectNull() && !account.DeclarationDefaults.IsBusinessObjectNull() &&
                   !account.DeclarationDefaults.Country.IsBusinessObjectNull();
        }
    }
}
