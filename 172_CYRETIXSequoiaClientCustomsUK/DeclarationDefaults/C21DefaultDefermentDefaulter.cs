using System.ComponentModel;
using CYRETIX.Common;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.Customs.UK.DeclarationPartyManagement;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;

namespace CYRETIX.Sequoia.Client.Customs.UK.DeclarationDefaults
{
    /// <summary>
    /// Determines the default Deferment for the declaration.
    /// </summary>
    public class C21DefaultDefermentDefaulter : IC21DeclarationPartyManager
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

            if (!m_Declaration.DeclarationType.IsImport)
            {
                return;
            }

            m_Declaration.ConsigneeParty.PropertyChanged += OnDeclarationPartyChanged;
            m_Declaration.DeclarantParty.PropertyChanged += OnDeclarationPartyChanged;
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
            if (!m_Declaration.DeclarationType.IsImport)
            {
                return;
            }

            m_Declaration.ConsigneeParty.PropertyChanged -= OnDeclarationPartyChanged;
            m_Declaration.DeclarantParty.PropertyChanged -= OnDeclarationPartyChanged;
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

            if (sender is DeclarantParty)
            {
                if (e.PropertyName == Utilities.GetMemberName<DeclarantParty>(x => x.AccountID))
                {
                    ProcessDeclarantUpdate((sender as DeclarantParty).Account);
                }
            }
        }

        /// <summary>
        /// Processes the declarant update.
        /// </summary>
        /// <param name="account">The account.</param>
        private void ProcessDeclarantUpdate(Account account)
        {
            if (!DefaultDefermentExists(account))
            {
                return;
            }

            if (!m_Declaration.ConsigneeParty.Account.IsBusinessObjectNull() &&
                !m_Declaration.ConsigneeParty.Account.DeclarationDefaults.IsBusinessObjectNull())
            {
                if (m_Declaration.ConsigneeParty.Account.DeclarationDefaults.AlwaysUseDeferment)
                {
                    return;
                }
            }

            UpdateDefermentFromDefault(account.DeclarationDefaults);
        }

        /// <summary>
        /// Processes the consignee update.
        /// </summary>
        /// <param name="account">The account.</param>
        private void ProcessConsigneeUpdate(Account account)
        {
            if (!DefaultDefermentExists(account))
            {
                return;
            }

            if (!m_Declaration.DeclarantParty.Account.IsBusinessObjectNull() &&
                !m_Declaration.DeclarantParty.Account.DeclarationDefaults.IsBusinessObjectNull() &&
                !m_Declaration.DeclarantParty.Account.DeclarationDefaults.DanPrefix.IsBusinessObjectNull() &&
                !string.IsNullOrEmpty(m_Declaration.DeclarantParty.Account.DeclarationDefaults.DefermentNumber))
            {
                if (account.DeclarationDefaults.AlwaysUseDeferment)
                {
                    UpdateDefermentFromDefault(account.DeclarationDefaults);
                    return;
                }
            }
            else
            {
                UpdateDefermentFromDefault(account.DeclarationDefaults);
            }
        }

        /// <summary>
        /// Updates the deferment from default.
        /// </summary>
        /// <param name="defaults">The defaults.</param>
        private void UpdateDefermentFromDefault(CrmDeclarationDefault defaults)
        {
            m_Declaration.FirstDanPrefix = defaults.DanPrefix;
            m_Declaration.FirstDanNumber = defaults.DefermentNumber;
        }

        /// <summary>
        /// Checks the default deferment from account.
        /// </summary>
        /// <param name="account">The account.</param>
        /// <returns></returns>
        private static bool DefaultDefermentExists(Account account)
        {
            if (account.IsBusinessObjectNull())
            {
                return false;
            }

            if (account.DeclarationDefaults.IsBusinessObjectNull())
            {
                return false;
            }

            if (account.DeclarationDefaults.DanPrefix.IsBusinessObjectNull() ||
                string.IsNullOrEmpty(account.DeclarationDefaults.DefermentNumber))
            {
                return false;
            }

            return true;
        }
    }
}
