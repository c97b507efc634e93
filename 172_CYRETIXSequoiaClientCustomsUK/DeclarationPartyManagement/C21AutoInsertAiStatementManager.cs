/*
 * Adds AI statements linked to a C21 declaration's party accounts whenever a party's account
 * changes, and once up front when the declaration header is newly added. ManageDeclaration stores
 * the declaration, seeds statements from the existing consignee and consignor accounts if the
 * header row is in the Added state, then hooks the three parties' PropertyChanged events;
 * UnbindEvents removes them. Each fetch returns the account's auto-insert statements: header-level
 * ones are always added, item-level ones only when their CPC is blank or matches the
 * declaration's. Every statement goes into the declaration's own collection, tagged with its
 * level.
 */
using System;
using System.ComponentModel;
using CYRETIX.Common;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary;
using CYRETIX.Sequoia.Client.Customs.UK.Properties;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
using System.Data;

namespace CYRETIX.Sequoia.Client.Customs.UK.DeclarationPartyManagement
{
    public class C21AutoInsertAiStatementManager : IC21DeclarationPartyManager
    {
        /// <summary>
        /// Set by ManageDeclaration and used by every other member, so ManageDeclaration must be
        /// called first.
        /// </summary>
        private C21Declaration m_Declaration;

        /// <summary>
        /// Assigned from outside; every fetch goes through it, so it must be set before
        /// ManageDeclaration runs on a new header or any account changes.
        /// </summary>
        public IPersistenceController PersistenceController { get; set; }
        protected IMessageBoxService MessageBoxService { get; set; }

        public C21AutoInsertAiStatementManager(IMessageBoxService messageBoxService)
        {
            MessageBoxService = messageBoxService;
        }

        #region IC21DeclarationPartyManager Members
        public void ManageDeclaration(C21Declaration declaration)
        {
            m_Declaration = declaration;
            // Only a header still in the Added row state gets the initial seeding; a loaded
            // declaration reacts only to later account changes.
            if (declaration.SadHeader.RowState == DataRowState.Added)
            {
                this.GetListOfAutoInsertRecordsForExistingParties();
            }

            m_Declaration.ConsigneeParty.PropertyChanged += OnDeclarationChanged;
            m_Declaration.ConsignorParty.PropertyChanged += OnDeclarationChanged;
            m_Declaration.DeclarantParty.PropertyChanged += OnDeclarationChanged;
        }

        private void GetListOfAutoInsertRecordsForExistingParties()
        {
            // Only consignee and consignor are seeded here; these reads go through SadHeader,
            // while the subscriptions below use the declaration's own party properties.
            if (!BusinessObjectFunctions.IsBusinessObjectNull(m_Declaration.SadHeader.ConsigneeParty.Account))
            {
                this.GetListOfAutoInsertAiStatements(m_Declaration.SadHeader.ConsigneeParty.Account, m_Declaration.DeclarationType.IsImport);
            }

            if (!BusinessObjectFunctions.IsBusinessObjectNull(m_Declaration.SadHeader.ConsignorParty.Account))
            {
                this.GetListOfAutoInsertAiStatements(m_Declaration.SadHeader.ConsignorParty.Account, m_Declaration.DeclarationType.IsImport);
            }
        }

        private void OnDeclarationChanged(object sender, PropertyChangedEventArgs e)
        {
            if (sender is DeclarantParty)
            {
                // Only a change of AccountID starts a fetch, for whichever party raised the event.
                if (e.PropertyName == Utilities.GetMemberName<DeclarantParty>(x => x.AccountID))
                {
                    GetListOfAutoInsertAiStatements((sender as DeclarantParty).Account, m_Declaration.DeclarationType.IsImport);
                }
            }
            else if (sender is ConsigneeParty)
            {
                if (e.PropertyName == Utilities.GetMemberName<ConsigneeParty>(x => x.AccountID))
                {
                    GetListOfAutoInsertAiStatements((sender as ConsigneeParty).Account, m_Declaration.DeclarationType.IsImport);
                }
            }
            else if (sender is ConsignorParty)
            {
                if (e.PropertyName == Utilities.GetMemberName<ConsignorParty>(x => x.AccountID))
                {
                    GetListOfAutoInsertAiStatements((sender as ConsignorParty).Account, m_Declaration.DeclarationType.IsImport);
                }
            }
        }

        private void GetListOfAutoInsertAiStatements(Account account, bool isImport)
        {
            if (BusinessObjectFunctions.IsBusinessObjectNull(account))
            {
                return;
            }

            var documentFilterRdbQuery = CrmAiStatementQueries.GetAutoInsertedAiStatementsAssociatedToParty(account, isImport);
            var crmAiStatements = PersistenceController.FetchEntities<CrmAiStatement>(documentFilterRdbQuery);
            // The header and item checks are independent, so a statement flagged as both is added
            // twice, once for each level.
            foreach (var crmAiStatement in crmAiStatements)
            {
                if (crmAiStatement.IsHeaderLevel)
                {
                    AddNewAiStatementFromAccount(crmAiStatement, C21LevelType.HeaderLevel);
                }

                if (crmAiStatement.IsItemLevel)
                {
                    AddNewAiStatementFromAccount(crmAiStatement, C21LevelType.ItemLevel);
                }
            }
        }

        private void AddNewAiStatementFromAccount(CrmAiStatement crmAiStatement, C21LevelType levelType)
        {
            // Header-level statements skip the CPC filter; item-level ones are dropped when
            // CanAddAiStatementFromCrm returns false.
            if(levelType == C21LevelType.ItemLevel && !CanAddAiStatementFromCrm(crmAiStatement))
            {
                return;
            }

            try
            {
                // Each statement becomes a new entry on the declaration itself with Level set; it
                // is not attached to individual items.
                var newAiStatement = m_Declaration.AddNewAiStatement();
                newAiStatement.AIStatementCode = crmAiStatement.AIStatementCode;
                newAiStatement.Text = crmAiStatement.AiStatementText;
                newAiStatement.Level = levelType;
            }
            catch (System.InvalidOperationException)
            {
                // The exception is reported instead of propagated, with 139 passed as the second
                // argument to the text format.
                MessageBoxService.Alert(
                    Resources.AiStatementTypeName,
                    string.Format(Resources.MaximumNumberOfRecordsExceededMessage, Resources.AiStatementTypeName),
                    string.Format(Resources.MaximumNumberOfRecordsExceededText, Resources.AiStatementTypeName, 139));
            }
        }

        private bool CanAddAiStatementFromCrm(CrmAiStatement crmAiStatement)
        {
            var crmCpc = crmAiStatement.CpcCode ?? string.Empty;
            // Compares with the declaration-level procedure code: a null or blank CPC always
            // passes, otherwise the trimmed value must equal it ignoring case in the current
            // culture, so "4000 " matches "4000".
            return string.IsNullOrEmpty(crmCpc.Trim()) || (crmCpc.Trim().Equals(m_Declaration.CustomsProcedureCode, StringComparison.CurrentCultureIgnoreCase));
        }

        public void UnbindEvents()
        {
            // Detaches from the current party objects, mirroring the subscriptions made in
            // ManageDeclaration.
            m_Declaration.ConsigneeParty.PropertyChanged -= OnDeclarationChanged;
            m_Declaration.ConsignorParty.PropertyChanged -= OnDeclarationChanged;
            m_Declaration.DeclarantParty.PropertyChanged -= OnDeclarationChanged;
        }

        #endregion


    }
}
