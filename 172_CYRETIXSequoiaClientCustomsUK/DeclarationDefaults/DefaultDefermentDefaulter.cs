/*
 * Fills in or clears an import declaration's first deferment (DAN prefix and deferment number)
 * from the deferment defaults of the consignee and declarant accounts. ManageDeclaration
 * subscribes to PropertyChanged on those two parties, but only for import declarations that are
 * not of type FSD. An AccountID change on either party goes to that party's handler, and both
 * handlers do nothing for SFD declarations. Between the two parties, a consignee account flagged
 * AlwaysUseDeferment takes precedence over the declarant's defaults. PersistenceController must be
 * set before any clearing happens, because clearing asks it for a null DanPrefix.
 */
using System.ComponentModel;
using System.Linq.Expressions;
using CYRETIX.Common;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.Customs.UK.DeclarationPartyManagement;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;

namespace CYRETIX.Sequoia.Client.Customs.UK.DeclarationDefaults
{
    public class DefaultDefermentDefaulter : IDeclarationPartyManager
    {
        private Declaration m_Declaration;

        public IPersistenceController PersistenceController { get; set; }

        public void ManageDeclaration(Declaration declaration)
        {
            m_Declaration = declaration;
            // FSD declarations get no subscriptions at all, so none of the handler logic below
            // ever runs for them.
            if (m_Declaration.DeclarationType == DeclarationTypeDataRow.FSD(m_Declaration.PersistenceManager))
                return;
            if (!m_Declaration.DeclarationType.IsImport)
                return;
            m_Declaration.SadHeader.ConsigneeParty.PropertyChanged += OnDeclarationPartyChanged;
            m_Declaration.SadHeader.DeclarantParty.PropertyChanged += OnDeclarationPartyChanged;
        }

        public void PartyChanged(Account account)
        {
        }

        public void UnbindEvents()
        {
            // Repeats the import test from ManageDeclaration, so export declarations, which never
            // subscribed, skip the removal.
            if (!m_Declaration.DeclarationType.IsImport)
                return;
            m_Declaration.SadHeader.ConsigneeParty.PropertyChanged -= OnDeclarationPartyChanged;
            m_Declaration.SadHeader.DeclarantParty.PropertyChanged -= OnDeclarationPartyChanged;
        }

        private void OnDeclarationPartyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (sender is ConsigneeParty)
            {
                if (e.PropertyName == Utilities.GetMemberName<ConsigneeParty>(x => x.AccountID))
                    ProcessConsigneeUpdate((sender as ConsigneeParty).Account);
            }
            else
            {
                if (!(sender is DeclarantParty))
                    return;
                if (e.PropertyName == Utilities.GetMemberName<DeclarantParty>(x => x.AccountID))
                    ProcessDeclarantUpdate((sender as DeclarantParty).Account);
            }
        }

        /// <summary>
        /// Worked case: the consignee's account has AlwaysUseDeferment, so flag is true. Choosing a
        /// declarant with complete deferment defaults and AlwaysUseDeferment reaches the last
        /// branch, where !flag fails, so the consignee's deferment stays.
        /// </summary>
        private void ProcessDeclarantUpdate(Account account)
        {
            if (m_Declaration.DeclarationType == DeclarationTypeDataRow.SFD(m_Declaration.PersistenceManager))
                return;
            // True when the consignee's account insists on its own deferment; it stops this
            // handler from copying the declarant's defaults.
            var flag = !m_Declaration.SadHeader.ConsigneeParty.Account.IsBusinessObjectNull() &&
                       !m_Declaration.SadHeader.ConsigneeParty.Account.DeclarationDefaults.IsBusinessObjectNull() &&
                       m_Declaration.SadHeader.ConsigneeParty.Account.DeclarationDefaults.AlwaysUseDeferment;
            // When no consignee insists on its deferment, removing the declarant account clears
            // the deferment outright.
            if (!flag && account.IsBusinessObjectNull())
            {
                ClearDefermentDetails();
            }
            else
            {
                // Reached when the declarant lacks complete deferment defaults or
                // AlwaysUseDeferment, including a null account while flag is true. The deferment
                // is then cleared only if the current prefix is the A row; otherwise it is left
                // untouched.
                if (!DefaultDefermentExists(account) || !account.DeclarationDefaults.AlwaysUseDeferment)
                {
                    if (m_Declaration.SadHeader.FirstDanPrefix == DanPrefixDataRow.A(m_Declaration.PersistenceManager))
                    {
                        ClearDefermentDetails();
                    }
                }
                else if (!flag)
                    UpdateDefermentFromDefault(account.DeclarationDefaults);
            }
        }

        /// <summary>
        /// Clears the prefix and the number together.
        /// </summary>
        private void ClearDefermentDetails()
        {
            m_Declaration.SadHeader.FirstDanPrefix = PersistenceController.GetNullEntity<DanPrefix>();
            m_Declaration.SadHeader.FirstDefermentNumber = string.Empty;
        }

        private void ProcessConsigneeUpdate(Account account)
        {
            // A consignee without complete deferment defaults changes nothing here; the existing
            // deferment is not cleared.
            if (!DefaultDefermentExists(account) ||
                m_Declaration.DeclarationType == DeclarationTypeDataRow.SFD(m_Declaration.PersistenceManager))
                return;
            // True when the declarant's account already has a complete deferment default.
            var flag = !m_Declaration.SadHeader.DeclarantParty.Account.IsBusinessObjectNull() &&
                       !m_Declaration.SadHeader.DeclarantParty.Account.DeclarationDefaults.IsBusinessObjectNull() &&
                       !m_Declaration.SadHeader.DeclarantParty.Account.DeclarationDefaults.DanPrefix.IsBusinessObjectNull() &&
                       !string.IsNullOrEmpty(m_Declaration.SadHeader.DeclarantParty.Account.DeclarationDefaults.DefermentNumber);
            // With a declarant default present, the consignee takes over only if its own defaults
            // say AlwaysUseDeferment; without one, the consignee's defaults are copied
            // unconditionally.
            if (flag)
            {
                if (account.DeclarationDefaults.AlwaysUseDeferment)
                    UpdateDefermentFromDefault(account.DeclarationDefaults);
            }
            else
                UpdateDefermentFromDefault(account.DeclarationDefaults);
        }

        private void UpdateDefermentFromDefault(CrmDeclarationDefault defaults)
        {
            m_Declaration.SadHeader.FirstDanPrefix = defaults.DanPrefix;
            m_Declaration.SadHeader.FirstDefermentNumber = defaults.DefermentNumber;
        }

        /// <summary>
        /// Complete means a non-null DAN prefix and a non-empty deferment number; a prefix alone is
        /// not enough.
        /// </summary>
        private static bool DefaultDefermentExists(Account account)
        {
            return !account.IsBusinessObjectNull() && !account.DeclarationDefaults.IsBusinessObjectNull() &&
                   !account.DeclarationDefaults.DanPrefix.IsBusinessObjectNull() &&
                   !string.IsNullOrEmpty(account.DeclarationDefaults.DefermentNumber);
        }
    }
}
